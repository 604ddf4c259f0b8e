<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.EditMeetingParameters" %>
<%@ Register Src="~/Controls/EditMeetingParametersControl.ascx" TagName="EditMeetingParametersControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:EditMeetingParametersControl ID="EditMeetingParametersControl1" runat="server" />
</form>
</body>
</html>
