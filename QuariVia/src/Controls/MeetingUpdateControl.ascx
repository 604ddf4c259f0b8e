<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingUpdateControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblMeetingAdd" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblMeetingID" runat="server" /></td><td><asp:Label ID="lblMeetingIDData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingTheme" runat="server" /></td>
<td><asp:TextBox ID="txtMeetingTheme" runat="server" />
<asp:RequiredFieldValidator ID="rfvMeetingTheme" runat="server" ControlToValidate="txtMeetingTheme" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblBeginTime" runat="server" /></td>
<td><asp:TextBox ID="txtBeginDate" runat="server" />
<cc1:CalendarExtender ID="txtBeginDate_CalendarExtender" runat="server" TargetControlID="txtBeginDate" Format="yyyy-MM-dd" />
<asp:DropDownList ID="drpBeginHour" runat="server" />:<asp:DropDownList ID="drpBeginMinute" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContinueTime" runat="server" /></td>
<td><asp:DropDownList ID="drpContinueHour" runat="server" /><asp:DropDownList ID="drpContinueMinute" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAttendeeCount" runat="server" /></td>
<td><asp:TextBox ID="txtAttendeeCount" runat="server" />
<cc1:FilteredTextBoxExtender ID="txtAttendeeCount_FilteredTextBoxExtender" runat="server" TargetControlID="txtAttendeeCount" FilterType="Numbers" />
<asp:RequiredFieldValidator ID="rfvAttendeeCount" runat="server" ControlToValidate="txtAttendeeCount" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblChairmanPwd" runat="server" /></td>
<td><asp:TextBox ID="txtChairmanPwd" runat="server" />
<asp:RequiredFieldValidator ID="rfvChairmanPwd" runat="server" ControlToValidate="txtChairmanPwd" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblMeetingPwd" runat="server" /></td><td><asp:TextBox ID="txtMeetingPwd" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblVisitorPwd" runat="server" /></td><td><asp:TextBox ID="txtVisitorPwd" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingProperty" runat="server" /></td>
<td><asp:CheckBox ID="chkNeedPwd" runat="server" Checked="true" />
<asp:RadioButtonList ID="rblOpen" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True" /><asp:ListItem Value="1" /></asp:RadioButtonList>
<asp:CheckBox ID="chkNonRegistered" runat="server" Checked="true" /></td></tr>
<tr><td><asp:Label ID="lblMeetingParameters" runat="server" /></td>
<td><asp:Label ID="lblNetBand" runat="server" />
<asp:DropDownList ID="drpNetBand" runat="server"><asp:ListItem Value="56">56K</asp:ListItem><asp:ListItem Value="128">128K</asp:ListItem><asp:ListItem Value="256">256K</asp:ListItem><asp:ListItem Value="384">384K</asp:ListItem><asp:ListItem Value="512">512K</asp:ListItem><asp:ListItem Value="768">768K</asp:ListItem><asp:ListItem Value="1024">1024K</asp:ListItem><asp:ListItem Value="1536">1536K</asp:ListItem><asp:ListItem Value="2048">2048K</asp:ListItem></asp:DropDownList>
<asp:Label ID="lblVideoType" runat="server" /><asp:DropDownList ID="drpVideoType" runat="server" />
<asp:Label ID="lblVideoCount" runat="server" />
<asp:DropDownList ID="drpVideoCount" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem></asp:DropDownList><br />
<asp:Label ID="lblLayout" runat="server" /><asp:RadioButtonList ID="rblLayout" runat="server" RepeatDirection="Horizontal" /></td></tr>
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
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" style="display:none" CausesValidation="false" OnClick="ibtShut_Click" />
<asp:ImageButton ID="ibtShutAdvancedOptions" runat="server" ImageUrl="~/images/close.gif" style="display:none" CausesValidation="false" OnClick="ibtShutAdvancedOptions_Click" />
<asp:ImageButton ID="ibtShutCascadeServer" runat="server" ImageUrl="~/images/close.gif" style="display:none" CausesValidation="false" OnClick="ibtShutCascadeServer_Click" />
<asp:Panel ID="panelAttendees" runat="server" style="display:none"><iframe src="<%= attendeesUrl %>" width="600" height="450" frameborder="0"></iframe></asp:Panel>
<asp:Panel ID="panelAdvancedOptions" runat="server" style="display:none"><iframe src="<%= advancedOptionsUrl %>" width="600" height="350" frameborder="0"></iframe></asp:Panel>
<asp:Panel ID="panelCascadeServers" runat="server" style="display:none"><iframe src="<%= cascadeServersUrl %>" width="400" height="300" frameborder="0"></iframe></asp:Panel>
