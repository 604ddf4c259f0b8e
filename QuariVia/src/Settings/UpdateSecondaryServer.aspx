<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.UpdateSecondaryServer" %>
<%@ Register Src="~/Controls/UpdateSecondaryServerControl.ascx" TagName="UpdateSecondaryServerControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:UpdateSecondaryServerControl ID="UpdateSecondaryServerControl1" runat="server" />
</form>
</body>
</html>
