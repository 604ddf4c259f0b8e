<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.AdvancedSettings" %>
<%@ Register Src="~/Controls/AdvancedOptionsControl.ascx" TagName="AdvancedOptionsControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:AdvancedOptionsControl ID="AdvancedOptionsControl1" runat="server" />
</form>
</body>
</html>
