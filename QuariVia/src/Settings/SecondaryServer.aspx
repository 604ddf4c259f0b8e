<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.SecondaryServer" %>
<%@ Register Src="~/Controls/SecondaryServerControl.ascx" TagName="SecondaryServerControl" TagPrefix="uc1" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:SecondaryServerControl ID="SecondaryServerControl1" runat="server" />
</form>
</body>
</html>
