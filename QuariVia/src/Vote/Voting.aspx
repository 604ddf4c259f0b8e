<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariVia.Vote.Voting" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<h3><asp:Label ID="lbl_Voting" runat="server" /></h3>
<p><asp:Label ID="lbl_VoteItem" runat="server" /></p>
<p><asp:Label ID="lbl_IfSign" runat="server" /></p>
<div id="timer"></div>
<asp:Button ID="cmd_Stop" runat="server" />
</form>
</body>
</html>
