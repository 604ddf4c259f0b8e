<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariVia.Vote.VoteList" %>
<%@ Register Src="~/Controls/VoteListControl.ascx" TagName="VoteListControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<uc1:VoteListControl ID="VoteListControl1" runat="server" />
</form>
</body>
</html>
