<%@ Page Language="C#" Inherits="GridPage.NewPage" %>
<%@ Register Assembly="EVMETOR.WebControlNew" Namespace="EVMETOR.WebControlNew" TagPrefix="ev" %>
<html>
<head><title>GridViewEx (EVMETOR.WebControlNew)</title></head>
<body>
<form id="form1" runat="server">
  <ev:GridViewEx ID="grid" runat="server" AutoGenerateColumns="false" ShowFooter="true" AutoPostBack="true" CssClassMouseOver="over">
    <Columns>
      <ev:BoundFieldEx ColName="rownum" ColFlag="1" />
      <ev:BoundFieldEx DataField="item_no" ColName="item_no" HeaderText="Item" />
      <ev:EditCellField DataField="qty" ColName="qty" HeaderText="Qty" GlobalFormat="Quantity" GlobalFormatString="0.00" IsSum="true" />
      <ev:EditCellField DataField="amt" ColName="amt" HeaderText="Amount" GlobalFormat="Money" GlobalFormatString="0.00" IsSum="true" />
      <ev:EditCellField DataField="sale_date" ColName="sale_date" HeaderText="Date" GlobalFormat="Date" GlobalFormatString="yyyy-MM-dd" />
      <ev:CheckCellField DataField="flag" ColName="flag" HeaderText="Gift" TrueString="1" FalseString="0" />
      <ev:DropDownField ColName="unit" HeaderText="Unit" DataTextField="unit_name" DataValueField="unit" />
    </Columns>
  </ev:GridViewEx>
  <asp:Label ID="lblEvent" runat="server" />
</form>
</body>
</html>
