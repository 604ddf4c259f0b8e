<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.Calendar" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Calendar ID="calendarDate" runat="server" OnSelectionChanged="calendarDate_SelectionChanged" />
</form>
</body>
</html>
