<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.UploadLogo" %>
<%@ Register Src="~/Controls/UploadLogoControl.ascx" TagName="UploadLogoControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:UploadLogoControl ID="UploadLogoControl1" runat="server" />
</form>
</body>
</html>
