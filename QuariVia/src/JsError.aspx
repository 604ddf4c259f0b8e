<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.JsError" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lblJavaScriptCookieError" runat="server" />
</form>
</body>
</html>
