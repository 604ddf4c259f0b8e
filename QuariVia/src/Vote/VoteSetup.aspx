<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariVia.Vote.VoteSetup" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<h3><asp:Label ID="lbl_VoteSetup" runat="server" /></h3>
<asp:RadioButtonList ID="rbl_VoteProperty" runat="server">
<asp:ListItem Value="1" />
<asp:ListItem Value="2" />
<asp:ListItem Value="3" />
</asp:RadioButtonList>
<asp:Button ID="cmd_Submit" runat="server" />
</form>
</body>
</html>
