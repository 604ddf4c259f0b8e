<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.Attendees" %>
<%@ Register Src="~/Controls/AttendeesControl.ascx" TagName="AttendeesControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:AttendeesControl ID="AttendeesControl1" runat="server" />
</form>
</body>
</html>
