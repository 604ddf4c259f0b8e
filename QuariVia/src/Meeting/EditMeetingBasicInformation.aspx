<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.EditMeetingBasicInfo" %>
<%@ Register Src="~/Controls/EditMeetingBasicInformationControl.ascx" TagName="EditMeetingBasicInformationControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:EditMeetingBasicInformationControl ID="EditMeetingBasicInformationControl1" runat="server" />
</form>
</body>
</html>
