<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ServerInfoControl" %>
<table>
<tr><td colspan="2"><asp:Label ID="lblSystemInfo" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Label ID="lblServerInfo" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblName" runat="server" /></td><td><asp:Label ID="lblServerName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblIP" runat="server" /></td><td><asp:Label ID="lblServerIP" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblVer" runat="server" /></td><td><asp:Label ID="lblServerVer" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCombine" runat="server" /></td><td><asp:Label ID="lblServerLever" runat="server" /></td></tr>
</table>
