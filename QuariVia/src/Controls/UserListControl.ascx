<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UserListControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblUserManagement" runat="server" /></h3>
<asp:TextBox ID="txtUserName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtUserName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtUserName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" CausesValidation="false" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" ValidationGroup="Query" />
<asp:Label ID="lblHint" runat="server" />
<table>
<tr><td valign="top"><asp:TreeView ID="tvDepartment" runat="server" OnSelectedNodeChanged="tvDepartment_SelectedNodeChanged" /></td>
<td valign="top">
<asp:ListView ID="lvUserList" runat="server" OnPagePropertiesChanging="lvUserList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<asp:PlaceHolder ID="phHeader" runat="server"><tr><th><%= select %></th><th><%= name %></th><th><%= email %></th><th><%= telephone %></th></tr></asp:PlaceHolder>
<asp:PlaceHolder ID="itemPlaceholder" runat="server" />
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td>
<td><asp:LinkButton ID="lbtUserName" runat="server" CommandName="EditDetail" CommandArgument='<%# Eval("Id") %>' OnCommand="ShowDetail_Command" CausesValidation="false" Text='<%# Eval("UserName") %>' ToolTip='<%# clickToEdit %>' /></td>
<td><%# Eval("UserMail") %></td><td><%# Eval("UserTel") %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvUserList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager><br />
<asp:Button ID="btnAddUser" runat="server" CausesValidation="false" OnClick="btnAddUser_Click" />
<asp:Button ID="btnEdit" runat="server" CausesValidation="false" OnClick="btnEdit_Click" />
<asp:Button ID="btnUpdatePwd" runat="server" CausesValidation="false" OnClick="btnUpdatePwd_Click" />
<asp:Button ID="btnSelectAll" runat="server" CausesValidation="false" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" CausesValidation="false" OnClick="btnClearAll_Click" />
<asp:Button ID="btnDelete" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
<cc1:ConfirmButtonExtender ID="btnDelete_ConfirmButtonExtender" runat="server" TargetControlID="btnDelete" />
</td></tr>
</table>
</ContentTemplate>
</asp:UpdatePanel>
