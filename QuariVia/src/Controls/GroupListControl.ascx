<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.GroupListControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblAddressBook" runat="server" /></h3>
<asp:Label ID="lblView" runat="server" />
<asp:DropDownList ID="drpViewCategories" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpViewCategories_SelectedIndexChanged" />
<asp:TextBox ID="txtGroupName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtGroupName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtGroupName" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" CausesValidation="false" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvGroupName" runat="server" ControlToValidate="txtGroupName" Display="Dynamic" />
<asp:Label ID="lblHint" runat="server" />
<asp:ListView ID="lvGroupList" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= groupName %></th><th><%= notes %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td>
<td><asp:LinkButton ID="lbtGroupName" runat="server" CausesValidation="false" CommandName="EditDetail" CommandArgument='<%# Eval("Groupid") %>' OnCommand="ShowDetail_Command" ToolTip='<%# editGroupTip %>' Text='<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("GroupName"))) %>' /></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Notes"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnAddGroup" runat="server" CausesValidation="false" OnClick="btnAddGroup_Click" />
<asp:Button ID="btnEdit" runat="server" CausesValidation="false" OnClick="btnEdit_Click" />
<asp:Button ID="btnSelectAll" runat="server" CausesValidation="false" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" CausesValidation="false" OnClick="btnClearAll_Click" />
<asp:Button ID="btnDelete" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
</ContentTemplate>
</asp:UpdatePanel>
