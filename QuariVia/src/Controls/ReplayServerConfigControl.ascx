<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ReplayServerConfigControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblServerSettings" runat="server" /> - <asp:Label ID="lblReplayServerConfig" runat="server" /><br />
<asp:Image ID="img_XPLimitHint" runat="server" /><asp:Label ID="lbl_XPLimitHint" runat="server" />
<table>
<tr><td><asp:Label ID="lbl_VodServer" runat="server" /></td><td><asp:TextBox ID="txtVodServer" runat="server" />
<asp:RequiredFieldValidator ID="rfvVodServer" runat="server" ControlToValidate="txtVodServer" Display="Dynamic" />
<asp:Label ID="lblDoubleCard" runat="server" />
<asp:HyperLink ID="hlkIPAddress" runat="server" NavigateUrl="javascript:void(0)" />
<cc1:ModalPopupExtender ID="hlkIPAddress_ModalPopupExtender" runat="server" TargetControlID="hlkIPAddress" PopupControlID="Panel1" CancelControlID="ibtShut" PopupDragHandleControlID="Panel3" /></td></tr>
<tr><td><asp:Label ID="lbl_VodPath" runat="server" /></td><td><asp:TextBox ID="txtVodPath" runat="server" /> <asp:Label ID="lblPathHint" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /> <asp:Label ID="lblHint" runat="server" /></td></tr>
</table>
</ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="Panel1" runat="server" style="display:none">
<asp:Panel ID="Panel3" runat="server"><asp:Label ID="lblSelectIPAddress" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel3" runat="server">
<ContentTemplate>
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="ibtShut_Click" />
<asp:RadioButtonList ID="rblIpList" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="rblIpList_SelectedIndexChanged" />
</ContentTemplate>
</asp:UpdatePanel>
</asp:Panel>
