<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SelectAttendeesFromAddressbook" %>
<%@ Register Src="~/Controls/SelectAttendeesFromAddressbookControl.ascx" TagName="SelectAttendeesFromAddressbookControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:SelectAttendeesFromAddressbookControl ID="SelectAttendeesFromAddressbookControl1" runat="server" />
</form>
</body>
</html>
