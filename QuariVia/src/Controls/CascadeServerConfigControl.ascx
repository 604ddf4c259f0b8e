<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.CascadeServerConfigControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblServerSettings" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblCascadeServerConfig" runat="server" />
<table>
<tr><td><asp:Label ID="lblServerType" runat="server" /></td>
<td><asp:RadioButtonList ID="rblServerType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblServerType_SelectedIndexChanged">
<asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" />
</asp:RadioButtonList></td></tr>
<tr><td><asp:Label ID="lblServerName" runat="server" /></td>
<td><asp:TextBox ID="txtServerName" runat="server" />
<asp:RequiredFieldValidator ID="rfvServerName" runat="server" ControlToValidate="txtServerName" Display="Dynamic" /></td></tr>
</table>
<asp:Panel ID="panelMainServer" runat="server">
<table>
<tr><td><asp:Label ID="lblMainIP" runat="server" /></td>
<td><asp:TextBox ID="txtMainIP" runat="server" />
<asp:RequiredFieldValidator ID="rfvMainIP" runat="server" ControlToValidate="txtMainIP" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revMainIP" runat="server" ControlToValidate="txtMainIP" Display="Dynamic" ValidationExpression="((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)" /></td></tr>
<tr><td><asp:Label ID="lblMainPort" runat="server" /></td>
<td><asp:TextBox ID="txtMainPort" runat="server" />
<asp:RequiredFieldValidator ID="rfvMainPort" runat="server" ControlToValidate="txtMainPort" Display="Dynamic" />
<cc1:FilteredTextBoxExtender ID="txtMainPort_FilteredTextBoxExtender" runat="server" TargetControlID="txtMainPort" FilterType="Numbers" /></td></tr>
<tr><td><asp:Label ID="lblVirtualPath" runat="server" /></td><td><asp:TextBox ID="txtVirtualPath" runat="server" /></td></tr>
</table>
</asp:Panel>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<cc1:ConfirmButtonExtender ID="btnSubmit_ConfirmButtonExtender" runat="server" TargetControlID="btnSubmit" />
<asp:Image ID="imgSecondaryServer" runat="server" ImageUrl="~/images/add.gif" />
<asp:HyperLink ID="hlkSecondaryServer" runat="server" NavigateUrl="javascript:void(0)" />
<cc1:ModalPopupExtender ID="hlkSecondaryServer_ModalPopupExtender" runat="server" TargetControlID="hlkSecondaryServer" PopupControlID="Panel1" CancelControlID="ibtShut" PopupDragHandleControlID="Panel3" />
<asp:LinkButton ID="lbtOK" runat="server" CausesValidation="false" OnClick="lbtOK_Click" />
<asp:LinkButton ID="lbtShowModalPopup" runat="server" CausesValidation="false" />
<cc1:ModalPopupExtender ID="lbtShowModalPopup_ModalPopupExtender" runat="server" TargetControlID="lbtShowModalPopup" PopupControlID="panelWaiting" />
</ContentTemplate>
<Triggers><asp:PostBackTrigger ControlID="btnSubmit" /><asp:PostBackTrigger ControlID="lbtOK" /></Triggers>
</asp:UpdatePanel>
<asp:Panel ID="Panel1" runat="server" style="display:none">
<asp:Panel ID="Panel3" runat="server"><asp:Label ID="lblSecondaryServer" runat="server" />
<asp:UpdatePanel ID="UpdatePanel3" runat="server">
<ContentTemplate><asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="ibtShut_Click" /></ContentTemplate>
</asp:UpdatePanel></asp:Panel>
<iframe src="SecondaryServer.aspx" width="500" height="300" frameborder="0"></iframe>
</asp:Panel>
<asp:Panel ID="panelWaiting" runat="server" style="display:none">
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate><iframe src="<%= iframeWaitingUrl %>" width="300" height="100" frameborder="0"></iframe></ContentTemplate>
</asp:UpdatePanel>
</asp:Panel>
