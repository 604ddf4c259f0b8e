<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariVia.Vote.VoteResult" %>
<%@ Register Src="~/Controls/VoteResultControl.ascx" TagName="VoteResultControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<uc1:VoteResultControl ID="VoteResultControl1" runat="server" />
</form>
</body>
</html>
