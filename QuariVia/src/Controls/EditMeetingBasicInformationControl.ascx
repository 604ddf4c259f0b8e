<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.EditMeetingBasicInformationControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<table>
<tr><td><asp:Label ID="lblMeetingTheme" runat="server" /></td>
<td><asp:TextBox ID="txtMeetingTheme" runat="server" />
<asp:RequiredFieldValidator ID="rfvMeetingTheme" runat="server" ControlToValidate="txtMeetingTheme" Display="Dynamic" /></td></tr>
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
<td><asp:CheckBox ID="chkNeedPwd" runat="server" />
<asp:RadioButtonList ID="rblOpen" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:RadioButtonList></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHintTop" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
