<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.EnterRoomControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblWelcome" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Panel ID="panelMeetingDetail" runat="server">
<table>
<tr><td><asp:Label ID="lblMeetingTheme" runat="server" /></td><td><asp:Label ID="lblMeetingThemeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblState" runat="server" /></td><td><asp:Label ID="lblStateData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBeginTime" runat="server" /></td><td><asp:Label ID="lblBeginTimeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContinue" runat="server" /></td><td><asp:Label ID="lblContinueData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMeetingID" runat="server" /></td><td><asp:Label ID="lblMeetingIDData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAttendeeCount" runat="server" /></td><td><asp:Label ID="lblAttendeeCountData" runat="server" /></td></tr>
</table>
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
<asp:Label ID="lblLoginModel" runat="server" />
<asp:CheckBox ID="chkLoginModel" runat="server" AutoPostBack="true" OnCheckedChanged="chkLoginModel_CheckedChanged" />
<asp:ImageButton ID="ibtUseProxyInfo" runat="server" ImageUrl="~/images/info.gif" CausesValidation="false" OnClientClick="return false;" />
<div id="flyoutUseProxyHelp">
<asp:LinkButton ID="btnCloseTemplate" runat="server" Text="X" CausesValidation="false" OnClientClick="return false;" />
<asp:Label ID="lblUseProxyHelp" runat="server" />
</div>
<cc1:AnimationExtender ID="OpenAnimationTemplate" runat="server" TargetControlID="ibtUseProxyInfo">
<Animations><OnClick><StyleAction AnimationTarget="flyoutUseProxyHelp" Attribute="display" Value="block" /></OnClick></Animations>
</cc1:AnimationExtender>
<cc1:AnimationExtender ID="CloseAnimationTemplate" runat="server" TargetControlID="btnCloseTemplate">
<Animations><OnClick><StyleAction AnimationTarget="flyoutUseProxyHelp" Attribute="display" Value="none" /></OnClick></Animations>
</cc1:AnimationExtender>
<asp:RadioButtonList ID="rblLoginModel" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblLoginModel_SelectedIndexChanged" />
<table>
<tr><td><asp:Label ID="lblProxyIP" runat="server" /></td><td><asp:TextBox ID="txtProxyIP" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblProxyPort" runat="server" /></td><td><asp:TextBox ID="txtProxyPort" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblProxyUser" runat="server" /></td><td><asp:TextBox ID="txtProxyUser" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblProxyPwd" runat="server" /></td><td><asp:TextBox ID="txtProxyPwd" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:Panel ID="panelUserLogin" runat="server">
<asp:Label ID="lblUserName" runat="server" />
<asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" />
<asp:Label ID="lblErrorUser" runat="server" /><br />
<asp:Label ID="lblUserPwd" runat="server" />
<asp:TextBox ID="txtUserPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvUserPwd" runat="server" ControlToValidate="txtUserPwd" Display="Dynamic" />
</asp:Panel>
<asp:Panel ID="panelNickName" runat="server">
<asp:Label ID="lblNickName" runat="server" />
<asp:TextBox ID="txtNickName" runat="server" />
<asp:RequiredFieldValidator ID="rfvNickName" runat="server" ControlToValidate="txtNickName" Display="Dynamic" />
<asp:CustomValidator ID="cvNickName" runat="server" ControlToValidate="txtNickName" Display="Dynamic" OnServerValidate="cvNickName_ServerValidate" />
</asp:Panel>
<asp:Panel ID="panelMeetingPwd" runat="server">
<asp:Label ID="lblMeetingPwd" runat="server" />
<asp:TextBox ID="txtMeetingPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvMeetingPwd" runat="server" ControlToValidate="txtMeetingPwd" Display="Dynamic" />
<asp:Label ID="lblMeetingPwdError" runat="server" />
</asp:Panel>
<asp:Button ID="btnEnter" runat="server" OnClick="btnEnter_Click" />
<asp:Button ID="btnThroughFireWallEnter" runat="server" OnClick="btnThroughFireWallEnter_Click" />
<asp:ImageButton ID="ibtInfo" runat="server" ImageUrl="~/images/info.gif" CausesValidation="false" OnClientClick="return false;" />
<div id="flyoutThroughFireWallHelp">
<asp:LinkButton ID="btnClose" runat="server" Text="X" CausesValidation="false" OnClientClick="return false;" />
<asp:Label ID="lblThroughFireWallHelp" runat="server" />
</div>
<cc1:AnimationExtender ID="OpenAnimation" runat="server" TargetControlID="ibtInfo">
<Animations><OnClick><StyleAction AnimationTarget="flyoutThroughFireWallHelp" Attribute="display" Value="block" /></OnClick></Animations>
</cc1:AnimationExtender>
<cc1:AnimationExtender ID="CloseAnimation" runat="server" TargetControlID="btnClose">
<Animations><OnClick><StyleAction AnimationTarget="flyoutThroughFireWallHelp" Attribute="display" Value="none" /></OnClick></Animations>
</cc1:AnimationExtender>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate>
<asp:Button ID="btnShowDetail" runat="server" CausesValidation="false" OnClick="btnShowDetail_Click" />
<asp:Button ID="btnHideDetail" runat="server" CausesValidation="false" OnClick="btnHideDetail_Click" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:Button ID="btnBack" runat="server" CausesValidation="false" OnClick="btnBack_Click" />
