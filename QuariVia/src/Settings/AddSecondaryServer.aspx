<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.AddSecondaryServer" %>
<%@ Register Src="~/Controls/AddSecondaryServerControl.ascx" TagName="AddSecondaryServerControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:AddSecondaryServerControl ID="AddSecondaryServerControl1" runat="server" />
</form>
</body>
</html>
