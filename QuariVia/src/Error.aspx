<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Error" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="lblInternalError" runat="server" /></p>
<p><asp:Label ID="lblSorry" runat="server" /></p>
</form>
</body>
</html>
