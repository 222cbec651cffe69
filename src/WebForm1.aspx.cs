using System;
using System.Data;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class WebForm1 : System.Web.UI.Page
    {

        /// <summary>
        /// Binding only on the first request leaves later binds to the pager and category events,
        /// so a postback is not rebound twice.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindListView("");
            }
        }

        //Call the Method BindListView with Empty value for All Category Items.
        protected void BindListView(string sGroup)
        {
            // The table is rebuilt on every call, so each bind sees the same eight rows in the
            // same order and paging positions stay stable.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataRow dr;
            DataColumn dc1 = new DataColumn("Product_Name", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Quantity", System.Type.GetType("System.Int32"));
            DataColumn dc3 = new DataColumn("Price", System.Type.GetType("System.Int32"));
            DataColumn dc4 = new DataColumn("Category", System.Type.GetType("System.String"));
            dt.Columns.Add(dc1);
            dt.Columns.Add(dc2);
            dt.Columns.Add(dc3);
            dt.Columns.Add(dc4);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول1";
            dr["Quantity"] = 2;
            dr["Price"] = 200;
            dr["Category"] = "Cat1";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول2";
            dr["Quantity"] = 5;
            dr["Price"] = 480;
            dr["Category"] = "Cat3";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول3";
            dr["Quantity"] = 8;
            dr["Price"] = 100;
            dr["Category"] = "Cat3";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول4";
            dr["Quantity"] = 2;
            dr["Price"] = 500;
            dr["Category"] = "Cat2";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول5";
            dr["Quantity"] = 8;
            dr["Price"] = 1050;
            dr["Category"] = "Cat2";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول6";
            dr["Quantity"] = 2;
            dr["Price"] = 5005;
            dr["Category"] = "Cat1";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول7";
            dr["Quantity"] = 8;
            dr["Price"] = 1000;
            dr["Category"] = "Cat1";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Product_Name"] = "محصول8";
            dr["Quantity"] = 2;
            dr["Price"] = 5000;
            dr["Category"] = "Cat2";
            dt.Rows.Add(dr);

            ds.Tables.Add(dt);
            // Empty string means no filter; the category is quoted into the RowFilter expression
            // with single quotes doubled, so a value like O'Brien becomes 'O''Brien' and cannot
            // end the literal early.
            if (sGroup != "")
            {
                //DataView of existing dataset.
                DataView dv = ds.Tables[0].DefaultView;

                //Filtering the DATA based on Group(Cat1/Cat2/Cat3) names.
                dv.RowFilter = "Category='" + sGroup.Replace("'", "''") + "'";

                //Cloned DataSet of DataView for ListView Bind.
                DataSet ds1 = new DataSet();
                // ToTable copies only the rows that pass the filter, so the pager counts and pages
                // over the filtered rows alone, for example three rows for Cat1.
                DataTable dt1 = dv.ToTable();
                ds1.Tables.Add(dt1);

                lvCustomers.DataSource = ds1.Tables[0];
                lvCustomers.DataBind();
            }
            else
            {
                //Default bind with all items.
                lvCustomers.DataSource = ds.Tables[0];
                lvCustomers.DataBind();
            }

        }

        //In this Method, set the pager's start and max rows, then rebind with the category stored in the hidden field.
        protected void OnPagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            (lvCustomers.FindControl("DataPager1") as DataPager).SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            // The hidden field keeps the chosen category across postbacks; without rebinding with
            // it, changing page would show pages of the full eight-row list instead of the
            // filtered one.
            if (hdnText.Value != "")
            {
                BindListView(hdnText.Value);
            }
            else { BindListView(""); }
        }

        //Event for catching the Request.
        protected void ENameLinkBtn_Click(object sender, EventArgs e)
        {
            LinkButton linkButton = (LinkButton)sender;
            string cText = linkButton.CommandArgument;
            // Store the category before binding so the next page change reuses it; an empty
            // CommandArgument clears the filter. The new category starts at its first page, as a
            // page past its last row would show no rows and no pager.
            hdnText.Value = cText;
            DataPager pager = lvCustomers.FindControl("DataPager1") as DataPager;
            pager.SetPageProperties(0, pager.PageSize, false);
            BindListView(cText);
        }

    }
}
