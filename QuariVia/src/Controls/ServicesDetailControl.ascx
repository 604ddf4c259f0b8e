<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ServicesDetailControl" %>
<h3><asp:Label ID="lblServicesManage" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblServerName" runat="server" /></td><td><asp:Label ID="lblServerNameData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblServerIP" runat="server" /></td><td><asp:Label ID="lblServerIPData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPortState" runat="server" /></td><td><asp:Label ID="lblPortStateData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMCUState" runat="server" /></td><td><asp:Label ID="lblMCUStateData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblIMState" runat="server" /></td><td><asp:Label ID="lblIMStateData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDataShareState" runat="server" /></td><td><asp:Label ID="lblDataShareStateData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDataShare2State" runat="server" /></td><td><asp:Label ID="lblDataShare2StateData" runat="server" /></td></tr>
</table>
<asp:Button ID="btnShowLog" runat="server" OnClick="btnShowLog_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
