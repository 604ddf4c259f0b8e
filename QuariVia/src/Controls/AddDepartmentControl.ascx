<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AddDepartmentControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblDepartmentManage" runat="server" /></h3>
<asp:Label ID="lblNewDepartment" runat="server" />
<table>
<tr><td><asp:Label ID="lblName" runat="server" /></td>
<td><asp:TextBox ID="txtName" runat="server" />
<asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Display="Dynamic" />
<asp:CustomValidator ID="cvName" runat="server" ControlToValidate="txtName" Display="Dynamic" OnServerValidate="cvName_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblNotes" runat="server" /></td>
<td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" />
<asp:CustomValidator ID="cvNotes" runat="server" ControlToValidate="txtNotes" Display="Dynamic" OnServerValidate="cvNotes_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblHigherDepartment" runat="server" /></td>
<td><asp:Label ID="lblHigherDepartmentData" runat="server" />
<cc1:ModalPopupExtender ID="hlkHigherDepartment_ModalPopupExtender" runat="server" TargetControlID="hlkHigherDepartment" PopupControlID="panelDepartment" CancelControlID="ibtShut" PopupDragHandleControlID="panelDepartmentTitle" />
<asp:HyperLink ID="hlkHigherDepartment" runat="server" NavigateUrl="javascript:void(0)" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
<asp:Panel ID="panelDepartment" runat="server" style="display:none">
<asp:Panel ID="panelDepartmentTitle" runat="server"><asp:Label ID="lblSelectHigherDepartment" runat="server" />
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="ibtShut_Click" /></asp:Panel>
<asp:TreeView ID="tvDepartment" runat="server" OnSelectedNodeChanged="tvDepartment_SelectedNodeChanged" />
</asp:Panel>
