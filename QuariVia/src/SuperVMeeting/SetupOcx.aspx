<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.SuperVMeeting.SetupOcx" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="lblTitle" runat="server" /></h3>
<p><asp:Label ID="lblHint1" runat="server" /></p>
<p><asp:Label ID="lblHint2" runat="server" /></p>
<p><asp:Label ID="lblHint3" runat="server" /></p>
<p><asp:Label ID="lblHint4" runat="server" /> <asp:LinkButton ID="lbtDownload" runat="server" OnClick="lbtDownload_Click" /></p>
<p><asp:Label ID="lblHint5" runat="server" /></p>
<asp:LinkButton ID="lbtCheck" runat="server" OnClick="lbtCheck_Click" />
<iframe src="CheckActiveXInstall.aspx" width="0" height="0" frameborder="0"></iframe>
</form>
</body>
</html>
