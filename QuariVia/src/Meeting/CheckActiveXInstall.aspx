<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.CheckActiveXInstall" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<object id="WebInstall1" codebase="http://<%= host %>:<%= path %>/installocx6.exe#version=<%= ver %>" width="0" height="0"></object>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Timer ID="timerOneSecond" runat="server" Interval="1000" OnTick="timerOneSecond_Tick" />
</form>
</body>
</html>
