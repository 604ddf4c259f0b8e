<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariVia.Vote.VoteEnd" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:Label ID="lbl_VoteEnd" runat="server" />
</form>
</body>
</html>
