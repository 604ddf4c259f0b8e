<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.SelectPhoneEntrance" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<p><asp:Button ID="btnApple" runat="server" OnClick="btnApple_Click" /></p>
<p><asp:Button ID="btnLenovo" runat="server" OnClick="btnLenovo_Click" /></p>
</form>
</body>
</html>
