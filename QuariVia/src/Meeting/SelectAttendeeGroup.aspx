<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SelectAttendeeGroup" %>
<%@ Register Src="~/Controls/SelectAttendeeByGroupControl.ascx" TagName="SelectAttendeeByGroupControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:SelectAttendeeByGroupControl ID="SelectAttendeeByGroupControl1" runat="server" />
</form>
</body>
</html>
