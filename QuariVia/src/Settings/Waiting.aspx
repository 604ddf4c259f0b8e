<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.Waiting" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Timer ID="timerFiveSeconds" runat="server" Interval="5000" OnTick="timerFiveSeconds_Tick" />
<asp:Label ID="lblProgress" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
</form>
</body>
</html>
