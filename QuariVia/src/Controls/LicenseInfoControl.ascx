<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.LicenseInfoControl" %>
<table>
<tr><td colspan="2"><asp:Label ID="lblSystemInfo" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Label ID="lblLicenceInfo" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLicenseCount" runat="server" /></td><td><asp:Label ID="lblLicenseCountData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblH323" runat="server" /></td><td><asp:Label ID="lblH323Data" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblIM" runat="server" /></td><td><asp:Label ID="lblIMData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblClusterServer" runat="server" /></td><td><asp:Label ID="lblClusterServerData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblRECUpload" runat="server" /></td><td><asp:Label ID="lblRECUploadData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDoubleScreen" runat="server" /></td><td><asp:Label ID="lblDoubleScreenData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMultiplexVideo" runat="server" /></td><td><asp:Label ID="lblMultiplexVideoData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingBridge" runat="server" /></td><td><asp:Label ID="lblMeetingBridgeData" runat="server" /></td></tr>
</table>
