<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.SpeedTestTowCard" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="lblServerA" runat="server" /></p>
<iframe src="<%= speedServerA %>" width="400" height="200" frameborder="0"></iframe>
<p><asp:Label ID="lblServerB" runat="server" /></p>
<iframe src="<%= speedServerB %>" width="400" height="200" frameborder="0"></iframe>
<p><asp:Label ID="lblHint" runat="server" /> <asp:HyperLink ID="hlkReTest" runat="server" /></p>
</form>
</body>
</html>
