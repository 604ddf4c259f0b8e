<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.CurrentUseInfoControl" %>
<table>
<tr><td colspan="2"><asp:Label ID="lblSystemInfo" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Label ID="lblCurrentUseInfo" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLiveMeeting" runat="server" /></td><td><asp:Label ID="lblLiveMeetingData" runat="server" />
<asp:LinkButton ID="lbtDetail" runat="server" OnClick="lbtDetail_Click" /></td></tr>
<tr><td><asp:Label ID="lblAttendeeTotal" runat="server" /></td><td><asp:Label ID="lblAttendeeTotalData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblOnlineTotal" runat="server" /></td><td><asp:Label ID="lblOnlineTotalData" runat="server" /></td></tr>
</table>
