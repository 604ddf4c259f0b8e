<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingDetailControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<table>
<tr><td colspan="2"><asp:Label ID="lblMeetingDetail" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingID" runat="server" /></td><td><asp:Label ID="lblMeetingIDData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingTheme" runat="server" /></td><td><asp:Label ID="lblMeetingThemeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContractUser" runat="server" /></td><td><asp:Label ID="lblContractUserData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblState" runat="server" /></td><td><asp:Label ID="lblStateData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBeginTime" runat="server" /></td><td><asp:Label ID="lblBeginTimeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContinue" runat="server" /></td><td><asp:Label ID="lblContinueData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAttendeeCount" runat="server" /></td><td><asp:Label ID="lblAttendeeCountData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingProperty" runat="server" /></td><td><asp:Label ID="lblMeetingPropertyData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingParameters" runat="server" /></td><td><asp:Label ID="lblNetBand" runat="server" /><br /><asp:Label ID="lblVideoType" runat="server" /><br /><asp:Label ID="lblVideoCount" runat="server" /></td></tr>
<tr><td colspan="2">
<asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" />
<asp:Button ID="btnAttendees" runat="server" OnClick="btnAttendees_Click" />
<asp:Button ID="btnAgenda" runat="server" OnClick="btnAgenda_Click" />
<asp:Button ID="btnUploadFiles" runat="server" OnClick="btnUploadFiles_Click" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
<cc1:ConfirmButtonExtender ID="btnDelete_ConfirmButtonExtender" runat="server" TargetControlID="btnDelete" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
</td></tr>
</table>
