<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ServerSettingsControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblServerSettings" runat="server" /></h3>
<fieldset><legend><asp:Label ID="lblSiteInformation" runat="server" /></legend>
<table>
<tr><td><asp:Label ID="lblSiteName" runat="server" /></td>
<td><asp:TextBox ID="txtSiteName" runat="server" />
<asp:RequiredFieldValidator ID="rfvSiteName" runat="server" ControlToValidate="txtSiteName" Display="Dynamic" ValidationGroup="SiteInfo" /></td></tr>
<tr><td><asp:Label ID="lblSiteDescription" runat="server" /></td>
<td><asp:TextBox ID="txtSiteDescription" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDefaultUrl" runat="server" /></td>
<td><asp:TextBox ID="txtDefaultUrl" runat="server" />
<asp:RequiredFieldValidator ID="rfvDefaultUrl" runat="server" ControlToValidate="txtDefaultUrl" Display="Dynamic" ValidationGroup="SiteInfo" />
<asp:RegularExpressionValidator ID="revDefaultUrl" runat="server" ControlToValidate="txtDefaultUrl" Display="Dynamic" ValidationGroup="SiteInfo" ValidationExpression="https?://[\w.\-]+(:\d+)?(/[\w\-./]*)?" /></td></tr>
<tr><td><asp:Label ID="lblLogo" runat="server" /></td>
<td><asp:TextBox ID="txtLogo" runat="server" />
<asp:Button ID="btnSelectAndUpload" runat="server" CausesValidation="false" />
<cc1:ModalPopupExtender ID="btnSelectAndUpload_ModalPopupExtender" runat="server" TargetControlID="btnSelectAndUpload" PopupControlID="panelLogo" PopupDragHandleControlID="panelLogoTitle" />
<br /><asp:Image ID="imgLogo" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDefaultLanguage" runat="server" /></td>
<td><asp:DropDownList ID="drpLanguage" runat="server" DataSourceID="XmlDataSource1" DataTextField="Name" DataValueField="Value" />
<asp:XmlDataSource ID="XmlDataSource1" runat="server" XPath="Languages/Language" /></td></tr>
</table>
<asp:Button ID="btnSubmitSiteInfo" runat="server" ValidationGroup="SiteInfo" OnClick="btnSubmitSiteInfo_Click" />
<asp:Label ID="lblHintSiteInfo" runat="server" />
</fieldset>
<fieldset><legend><asp:Label ID="lblTestRoomSettings" runat="server" /></legend>
<asp:CheckBox ID="chkStartUse" runat="server" /><br />
<asp:Label ID="lblContinue" runat="server" />
<asp:DropDownList ID="ddlContinue" runat="server">
<asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>60</asp:ListItem>
</asp:DropDownList>
<asp:Label ID="lblMinutes" runat="server" /><br />
<asp:Label ID="lblAttendeeCount" runat="server" />
<asp:DropDownList ID="ddlAttendeeCount" runat="server">
<asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem>
</asp:DropDownList><br />
<asp:Button ID="btnSubmitTestRoomSettings" runat="server" CausesValidation="false" OnClick="btnSubmitTestRoomSettings_Click" />
<asp:Label ID="lblHintTestRoomSettings" runat="server" />
</fieldset>
<fieldset><legend><asp:Label ID="lblTwoCardSettings" runat="server" /></legend>
<asp:CheckBox ID="chkUseTwoCard" runat="server" AutoPostBack="true" OnCheckedChanged="chkUseTwoCard_CheckedChanged" />
<asp:Panel ID="panelTwoCard" runat="server">
<table>
<tr><td><asp:Label ID="lblServerAIP" runat="server" /></td>
<td><asp:TextBox ID="txtServerAIP" runat="server" /></td>
<td><asp:Label ID="lblServerAPort" runat="server" /></td>
<td><asp:TextBox ID="txtServerAPort" runat="server" />
<cc1:FilteredTextBoxExtender ID="txtServerAPort_FilteredTextBoxExtender" runat="server" TargetControlID="txtServerAPort" FilterType="Numbers" /></td>
<td><asp:RequiredFieldValidator ID="rfvServerAIP" runat="server" ControlToValidate="txtServerAIP" Display="Dynamic" ValidationGroup="TwoCard" />
<asp:RegularExpressionValidator ID="revServerAIP" runat="server" ControlToValidate="txtServerAIP" Display="Dynamic" ValidationGroup="TwoCard" ValidationExpression="((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)" /></td></tr>
<tr><td><asp:Label ID="lblServerBIP" runat="server" /></td>
<td><asp:TextBox ID="txtServerBIP" runat="server" /></td>
<td><asp:Label ID="lblServerBPort" runat="server" /></td>
<td><asp:TextBox ID="txtServerBPort" runat="server" />
<cc1:FilteredTextBoxExtender ID="txtServerBPort_FilteredTextBoxExtender" runat="server" TargetControlID="txtServerBPort" FilterType="Numbers" /></td>
<td><asp:RequiredFieldValidator ID="rfvServerBIP" runat="server" ControlToValidate="txtServerBIP" Display="Dynamic" ValidationGroup="TwoCard" />
<asp:RegularExpressionValidator ID="revServerBIP" runat="server" ControlToValidate="txtServerBIP" Display="Dynamic" ValidationGroup="TwoCard" ValidationExpression="((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)" /></td></tr>
</table>
</asp:Panel>
<asp:Button ID="btnSubmitTwoCardSettings" runat="server" ValidationGroup="TwoCard" OnClick="btnSubmitTwoCardSettings_Click" />
<asp:Label ID="lblHintTwoCardSettings" runat="server" />
</fieldset>
<fieldset><legend><asp:Label ID="lblOtherInformation" runat="server" /></legend>
<table>
<tr><td><asp:Label ID="lblRootName" runat="server" /></td>
<td><asp:TextBox ID="txtRootName" runat="server" />
<asp:RequiredFieldValidator ID="rfvRootName" runat="server" ControlToValidate="txtRootName" Display="Dynamic" ValidationGroup="Other" /></td></tr>
<tr><td><asp:Label ID="lblMaxFileSize" runat="server" /></td>
<td><asp:TextBox ID="txtMaxFileSize" runat="server" />M
<cc1:FilteredTextBoxExtender ID="txtMaxFileSize_FilteredTextBoxExtender" runat="server" TargetControlID="txtMaxFileSize" FilterType="Numbers" />
<asp:CustomValidator ID="cvMaxFileSize" runat="server" ControlToValidate="txtMaxFileSize" Display="Dynamic" ValidationGroup="Other" OnServerValidate="cvMaxFileSize_ServerValidate" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkResourceDetect" runat="server" />
<asp:ImageButton ID="ibtInfo" runat="server" ImageUrl="~/images/info.gif" CausesValidation="false" OnClientClick="return false;" />
<div id="flyoutResourceDetectHelp">
<asp:LinkButton ID="btnClose" runat="server" Text="X" CausesValidation="false" OnClientClick="return false;" />
<asp:Label ID="lblResourceDetectHelp" runat="server" />
</div>
<cc1:AnimationExtender ID="OpenAnimation" runat="server" TargetControlID="ibtInfo">
<Animations><OnClick><StyleAction AnimationTarget="flyoutResourceDetectHelp" Attribute="display" Value="block" /></OnClick></Animations>
</cc1:AnimationExtender>
<cc1:AnimationExtender ID="CloseAnimation" runat="server" TargetControlID="btnClose">
<Animations><OnClick><StyleAction AnimationTarget="flyoutResourceDetectHelp" Attribute="display" Value="none" /></OnClick></Animations>
</cc1:AnimationExtender></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" ValidationGroup="Other" OnClick="btnSubmit_Click" />
<asp:Label ID="lblHint" runat="server" />
</fieldset>
</ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="panelLogo" runat="server">
<asp:Panel ID="panelLogoTitle" runat="server"><asp:Label ID="lblUploadLogo" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate>
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="ibtShut_Click" />
</ContentTemplate>
</asp:UpdatePanel>
<iframe src="UploadLogo.aspx" width="400" height="200" frameborder="0"></iframe><br />
<asp:Button ID="btnOK" runat="server" CausesValidation="false" OnClick="btnOK_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
</asp:Panel>
