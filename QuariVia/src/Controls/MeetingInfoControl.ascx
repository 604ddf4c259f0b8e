<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingInfoControl" %>
<table>
<tr><td colspan="2"><asp:Label ID="lblMeetingInfo" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingTheme" runat="server" /></td><td><asp:Label ID="lblMeetingThemeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContractUser" runat="server" /></td><td><asp:Label ID="lblContractUserData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblState" runat="server" /></td><td><asp:Label ID="lblStateData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBeginTime" runat="server" /></td><td><asp:Label ID="lblBeginTimeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContinue" runat="server" /></td><td><asp:Label ID="lblContinueData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingID" runat="server" /></td><td><asp:Label ID="lblMeetingIDData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAttendeeCount" runat="server" /></td><td><asp:Label ID="lblAttendeeCountData" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" /></td></tr>
</table>
