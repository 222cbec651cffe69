namespace WebApplication1
{
    public partial class WebForm1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LinkButton lnkCat1;

        protected global::System.Web.UI.WebControls.LinkButton lnkCat2;

        protected global::System.Web.UI.WebControls.LinkButton lnkCat3;

        protected global::System.Web.UI.WebControls.HiddenField hdnText;

        protected global::System.Web.UI.WebControls.ListView lvCustomers;
    }
}
