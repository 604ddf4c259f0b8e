<%@ Page Language="C#" AutoEventWireup="true" Inherits="System.Web.UI.Page" %>
<%@ Register Src="~/Controls/CascadeServersListControl.ascx" TagName="CascadeServersListControl" TagPrefix="uc1" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:CascadeServersListControl ID="CascadeServersListControl1" runat="server" />
</form>
</body>
</html>
