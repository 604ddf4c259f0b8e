<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Phone" %>
<%@ Register Src="~/Controls/PhoneUserLoginControl.ascx" TagName="PhoneUserLoginControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc1:PhoneUserLoginControl ID="PhoneUserLoginControl1" runat="server" />
</form>
</body>
</html>
