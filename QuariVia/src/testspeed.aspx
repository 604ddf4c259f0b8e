<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.testspeed" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="lblSpeedThermometer" runat="server" /></p>
<p><asp:Label ID="lblKbps" runat="server" /></p>
<p><asp:Label ID="lblOverflow" runat="server" /></p>
</form>
</body>
</html>
