<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.UpdateAgenda" %>
<%@ Register Src="~/Controls/AgendaEditControl.ascx" TagName="AgendaEditControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:AgendaEditControl ID="AgendaEditControl1" runat="server" />
</form>
</body>
</html>
