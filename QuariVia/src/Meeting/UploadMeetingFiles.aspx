<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.UploadMeetingFiles" %>
<%@ Register Src="~/Controls/UploadFileControl.ascx" TagName="UploadFileControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:UploadFileControl ID="UploadFileControl1" runat="server" />
</form>
</body>
</html>
