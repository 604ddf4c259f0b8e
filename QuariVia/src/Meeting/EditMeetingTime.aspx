<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.EditMeetingTime" %>
<%@ Register Src="~/Controls/EditMeetingTimeControl.ascx" TagName="EditMeetingTimeControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:EditMeetingTimeControl ID="EditMeetingTimeControl1" runat="server" />
</form>
</body>
</html>
