<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UpdateUserControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblUserManage" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h4><asp:Label ID="lblUpdateUser" runat="server" /></h4>
<table>
<tr><td><asp:Label ID="lblName" runat="server" /></td><td><asp:TextBox ID="txtName" runat="server" />
<asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblTrueName" runat="server" /></td><td><asp:TextBox ID="txtTrueName" runat="server" />
<asp:RequiredFieldValidator ID="rfvTrueName" runat="server" ControlToValidate="txtTrueName" Display="Dynamic" />
<asp:CustomValidator ID="cvTrueName" runat="server" ControlToValidate="txtTrueName" Display="Dynamic" OnServerValidate="cvTrueName_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblEmail" runat="server" /></td><td><asp:TextBox ID="txtEmail" runat="server" />
<asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
<asp:CustomValidator ID="cvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" OnServerValidate="cvEmail_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblTelephone" runat="server" /></td><td><asp:TextBox ID="txtTelephone" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMobile" runat="server" /></td><td><asp:TextBox ID="txtMobile" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAddress" runat="server" /></td><td><asp:TextBox ID="txtAddress" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDepartment" runat="server" /></td><td><asp:Label ID="lblDepartmentData" runat="server" />
<asp:HyperLink ID="hlkDepartment" runat="server" NavigateUrl="#" />
<cc1:ModalPopupExtender ID="hlkDepartment_ModalPopupExtender" runat="server" TargetControlID="hlkDepartment" PopupControlID="panelDepartment" PopupDragHandleControlID="panelDepartmentTitle" /></td></tr>
<tr><td><asp:Label ID="lblPermissions" runat="server" /></td><td><asp:CheckBox ID="chkAddMeetingPermissions" runat="server" AutoPostBack="true" OnCheckedChanged="chkAddMeetingPermissions_CheckedChanged" />
<asp:CheckBox ID="chkUseOrganizationAddressBook" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAmountOfMeetingrooms" runat="server" /></td><td><asp:TextBox ID="txtAmountOfMeetingrooms" runat="server" />
<cc1:FilteredTextBoxExtender ID="txtAmountOfMeetingrooms_FilteredTextBoxExtender" runat="server" TargetControlID="txtAmountOfMeetingrooms" FilterType="Numbers" />
<asp:RequiredFieldValidator ID="rfvAmountOfMeetingrooms" runat="server" ControlToValidate="txtAmountOfMeetingrooms" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblAmountOfAttendee" runat="server" /></td><td><asp:TextBox ID="txtAmountOfAttendee" runat="server" />
<cc1:FilteredTextBoxExtender ID="txtAmountOfAttendee_FilteredTextBoxExtender" runat="server" TargetControlID="txtAmountOfAttendee" FilterType="Numbers" />
<asp:RequiredFieldValidator ID="rfvAmountOfAttendee" runat="server" ControlToValidate="txtAmountOfAttendee" Display="Dynamic" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
<asp:Panel ID="panelDepartment" runat="server">
<asp:Panel ID="panelDepartmentTitle" runat="server"><asp:Label ID="lblSelectDepartment" runat="server" />
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" CausesValidation="false" OnClick="ibtShut_Click" /></asp:Panel>
<asp:TreeView ID="tvDepartment" runat="server" OnSelectedNodeChanged="tvDepartment_SelectedNodeChanged" />
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
