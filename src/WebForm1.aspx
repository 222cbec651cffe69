<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="WebApplication1.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Products</title></head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="lnkCat1" runat="server" Text="Cat1" CommandArgument="Cat1" OnClick="ENameLinkBtn_Click" />
        <asp:LinkButton ID="lnkCat2" runat="server" Text="Cat2" CommandArgument="Cat2" OnClick="ENameLinkBtn_Click" />
        <asp:LinkButton ID="lnkCat3" runat="server" Text="Cat3" CommandArgument="Cat3" OnClick="ENameLinkBtn_Click" />
        <asp:HiddenField ID="hdnText" runat="server" />
        <asp:ListView ID="lvCustomers" runat="server" OnPagePropertiesChanging="OnPagePropertiesChanging">
            <LayoutTemplate>
                <table>
                    <tr><th>Product_Name</th><th>Quantity</th><th>Price</th><th>Category</th></tr>
                    <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
                </table>
                <asp:DataPager ID="DataPager1" runat="server" PagedControlID="lvCustomers" PageSize="2">
                    <Fields><asp:NumericPagerField /></Fields>
                </asp:DataPager>
            </LayoutTemplate>
            <ItemTemplate>
                <tr><td><%# Eval("Product_Name") %></td><td><%# Eval("Quantity") %></td><td><%# Eval("Price") %></td><td><%# Eval("Category") %></td></tr>
            </ItemTemplate>
        </asp:ListView>
    </form>
</body>
</html>
