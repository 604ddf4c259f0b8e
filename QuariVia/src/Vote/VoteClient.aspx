<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariVia.Vote.VoteClient" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<p><asp:Label ID="lbl_VoteItem" runat="server" /></p>
<p><asp:Label ID="lbl_IfSign" runat="server" /></p>
<div id="timer"></div>
<asp:RadioButtonList ID="rbl_VoteItems" runat="server" />
<asp:CheckBoxList ID="chk_VoteItems" runat="server" />
<asp:Button ID="cmd_Vote" runat="server" />
<asp:Button ID="cmd_Abstain" runat="server" />
</form>
</body>
</html>
