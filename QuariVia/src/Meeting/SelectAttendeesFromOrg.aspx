<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SelectAttendeesFromOrg" %>
<%@ Register Src="~/Controls/SelectAttendeesFromOrganizationStructureControl.ascx" TagName="SelectAttendeesFromOrganizationStructureControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:SelectAttendeesFromOrganizationStructureControl ID="SelectAttendeesFromOrganizationStructureControl1" runat="server" />
</form>
</body>
</html>
