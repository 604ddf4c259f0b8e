<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.SuperVMeeting.EnterRoom" MasterPageFile="~/SuperVMeeting/Meeting.Master" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3><asp:Label ID="lblWelcome" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Panel ID="panelMeetingDetail" runat="server">
<p><asp:Label ID="lblMeetingTheme" runat="server" /> <asp:Label ID="lblMeetingThemeData" runat="server" /></p>
<p><asp:Label ID="lblState" runat="server" /> <asp:Label ID="lblStateData" runat="server" /></p>
<p><asp:Label ID="lblBeginTime" runat="server" /> <asp:Label ID="lblBeginTimeData" runat="server" /></p>
<p><asp:Label ID="lblContinue" runat="server" /> <asp:Label ID="lblContinueData" runat="server" /></p>
<p><asp:Label ID="lblMeetingID" runat="server" /> <asp:Label ID="lblMeetingIDData" runat="server" /></p>
<p><asp:Label ID="lblAttendeeCount" runat="server" /> <asp:Label ID="lblAttendeeCountData" runat="server" /></p>
</asp:Panel>
<p><asp:Label ID="lblLoginModel" runat="server" /> <asp:CheckBox ID="chkLoginModel" runat="server" AutoPostBack="true" OnCheckedChanged="chkLoginModel_CheckedChanged" />
<asp:ImageButton ID="ibtUseProxyInfo" runat="server" ImageUrl="~/images/help.gif" OnClientClick="return false;" /></p>
<p><asp:LinkButton ID="btnCloseTemplate" runat="server" Text="X" OnClientClick="return false;" /> <asp:Label ID="lblUseProxyHelp" runat="server" /></p>
<cc1:AnimationExtender ID="OpenAnimationTemplate" runat="server" TargetControlID="ibtUseProxyInfo" />
<cc1:AnimationExtender ID="CloseAnimationTemplate" runat="server" TargetControlID="btnCloseTemplate" />
<asp:RadioButtonList ID="rblLoginModel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblLoginModel_SelectedIndexChanged" />
<p><asp:Label ID="lblProxyIP" runat="server" /> <asp:TextBox ID="txtProxyIP" runat="server" /></p>
<p><asp:Label ID="lblProxyPort" runat="server" /> <asp:TextBox ID="txtProxyPort" runat="server" /></p>
<p><asp:Label ID="lblProxyUser" runat="server" /> <asp:TextBox ID="txtProxyUser" runat="server" /></p>
<p><asp:Label ID="lblProxyPwd" runat="server" /> <asp:TextBox ID="txtProxyPwd" runat="server" TextMode="Password" /></p>
<asp:Panel ID="panelUserLogin" runat="server">
<p><asp:Label ID="lblUserName" runat="server" /> <asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" />
<asp:Label ID="lblErrorUser" runat="server" /></p>
<p><asp:Label ID="lblUserPwd" runat="server" /> <asp:TextBox ID="txtUserPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvUserPwd" runat="server" ControlToValidate="txtUserPwd" Display="Dynamic" /></p>
</asp:Panel>
<asp:Panel ID="panelNickName" runat="server">
<p><asp:Label ID="lblNickName" runat="server" /> <asp:TextBox ID="txtNickName" runat="server" />
<asp:RequiredFieldValidator ID="rfvNickName" runat="server" ControlToValidate="txtNickName" Display="Dynamic" />
<asp:CustomValidator ID="cvNickName" runat="server" ControlToValidate="txtNickName" Display="Dynamic" OnServerValidate="cvNickName_ServerValidate" /></p>
</asp:Panel>
<asp:Panel ID="panelMeetingPwd" runat="server">
<p><asp:Label ID="lblMeetingPwd" runat="server" /> <asp:TextBox ID="txtMeetingPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvMeetingPwd" runat="server" ControlToValidate="txtMeetingPwd" Display="Dynamic" />
<asp:Label ID="lblMeetingPwdError" runat="server" /></p>
</asp:Panel>
<p><asp:Button ID="btnEnter" runat="server" OnClick="btnEnter_Click" />
<asp:Button ID="btnThroughFireWallEnter" runat="server" OnClick="btnThroughFireWallEnter_Click" />
<asp:ImageButton ID="ibtInfo" runat="server" ImageUrl="~/images/help.gif" OnClientClick="return false;" /></p>
<p><asp:LinkButton ID="btnClose" runat="server" Text="X" OnClientClick="return false;" /> <asp:Label ID="lblThroughFireWallHelp" runat="server" /></p>
<cc1:AnimationExtender ID="OpenAnimation" runat="server" TargetControlID="ibtInfo" />
<cc1:AnimationExtender ID="CloseAnimation" runat="server" TargetControlID="btnClose" />
</ContentTemplate>
<Triggers>
<asp:PostBackTrigger ControlID="btnEnter" />
<asp:PostBackTrigger ControlID="btnThroughFireWallEnter" />
</Triggers>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate>
<asp:Button ID="btnShowDetail" runat="server" CausesValidation="false" OnClick="btnShowDetail_Click" />
<asp:Button ID="btnHideDetail" runat="server" CausesValidation="false" OnClick="btnHideDetail_Click" />
</ContentTemplate>
</asp:UpdatePanel>
</asp:Content>
