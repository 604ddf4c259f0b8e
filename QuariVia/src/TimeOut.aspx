<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.TimeOut" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lblTimeOut" runat="server" />
</form>
</body>
</html>
