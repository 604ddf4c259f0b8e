<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingTemplateControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblMeetingAdd" runat="server" /></h3>
<table>
<tr><td colspan="2"><asp:Label ID="lblBasicInformation" runat="server" />
<asp:HyperLink ID="hlkEditBasicInfo" runat="server" NavigateUrl="#" />
<cc1:ModalPopupExtender ID="hlkEditBasicInfo_ModalPopupExtender" runat="server" TargetControlID="hlkEditBasicInfo" PopupControlID="panelBasicInfo" /></td></tr>
<tr><td><asp:Label ID="lblMeetingTheme" runat="server" /></td><td><asp:Label ID="lblMeetingThemeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAttendeeCount" runat="server" /></td><td><asp:Label ID="lblAttendeeCountData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingProperty" runat="server" /></td><td><asp:Label ID="lblMeetingPropertyData" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Label ID="lblMeetingTime" runat="server" />
<asp:HyperLink ID="hlkEditTime" runat="server" NavigateUrl="#" />
<cc1:ModalPopupExtender ID="hlkEditTime_ModalPopupExtender" runat="server" TargetControlID="hlkEditTime" PopupControlID="panelTime" /></td></tr>
<tr><td><asp:Label ID="lblBeginTime" runat="server" /></td><td><asp:Label ID="lblBeginTimeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblEndTime" runat="server" /></td><td><asp:Label ID="lblEndTimeData" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Label ID="lblMeetingParameters" runat="server" />
<asp:HyperLink ID="hlkEditParameters" runat="server" NavigateUrl="#" />
<cc1:ModalPopupExtender ID="hlkEditParameters_ModalPopupExtender" runat="server" TargetControlID="hlkEditParameters" PopupControlID="panelParameters" /></td></tr>
<tr><td></td><td><asp:Label ID="lblNetBand" runat="server" /><br /><asp:Label ID="lblVideoType" runat="server" /><br /><asp:Label ID="lblVideoCount" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAttendees" runat="server" /></td>
<td><asp:Label ID="lblAttendeesData" runat="server" />
<asp:HyperLink ID="hlkAttendee" runat="server" NavigateUrl="#" />
<cc1:ModalPopupExtender ID="hlkAttendee_ModalPopupExtender" runat="server" TargetControlID="hlkAttendee" PopupControlID="panelAttendees" /></td></tr>
<tr><td><asp:HyperLink ID="hlkAdvancedOptions" runat="server" NavigateUrl="#" />
<cc1:ModalPopupExtender ID="hlkAdvancedOptions_ModalPopupExtender" runat="server" TargetControlID="hlkAdvancedOptions" PopupControlID="panelAdvancedOptions" /></td>
<td><asp:Label ID="lblAdvancedOptionsData" runat="server" /></td></tr>
<tr><td><asp:HyperLink ID="hlkCascadeServers" runat="server" NavigateUrl="#" />
<cc1:ModalPopupExtender ID="hlkCascadeServers_ModalPopupExtender" runat="server" TargetControlID="hlkCascadeServers" PopupControlID="panelCascadeServers" /></td>
<td><asp:Label ID="lblCascadeServersData" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" style="display:none" OnClick="ibtShut_Click" />
<asp:ImageButton ID="ibtShutAdvancedOptions" runat="server" ImageUrl="~/images/close.gif" style="display:none" OnClick="ibtShutAdvancedOptions_Click" />
<asp:ImageButton ID="ibtShutCascadeServer" runat="server" ImageUrl="~/images/close.gif" style="display:none" OnClick="ibtShutCascadeServer_Click" />
<asp:ImageButton ID="ibtShutBasicInfo" runat="server" ImageUrl="~/images/close.gif" style="display:none" OnClick="ibtShutBasicInfo_Click" />
<asp:Panel ID="panelBasicInfo" runat="server" style="display:none"><iframe src="<%= basicInfoUrl %>" width="500" height="350" frameborder="0"></iframe></asp:Panel>
<asp:Panel ID="panelTime" runat="server" style="display:none"><iframe src="<%= timeUrl %>" width="500" height="200" frameborder="0"></iframe></asp:Panel>
<asp:Panel ID="panelParameters" runat="server" style="display:none"><iframe src="<%= parametersUrl %>" width="600" height="300" frameborder="0"></iframe></asp:Panel>
<asp:Panel ID="panelAttendees" runat="server" style="display:none"><iframe src="<%= attendeesUrl %>" width="600" height="450" frameborder="0"></iframe></asp:Panel>
<asp:Panel ID="panelAdvancedOptions" runat="server" style="display:none"><iframe src="<%= advancedOptionsUrl %>" width="600" height="350" frameborder="0"></iframe></asp:Panel>
<asp:Panel ID="panelCascadeServers" runat="server" style="display:none"><iframe src="<%= cascadeServersUrl %>" width="400" height="300" frameborder="0"></iframe></asp:Panel>
