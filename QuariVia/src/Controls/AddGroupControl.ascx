<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AddGroupControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblAddressBook" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblNewGroup" runat="server" />
<table>
<tr><td><asp:Label ID="lblName" runat="server" /></td>
<td><asp:TextBox ID="txtName" runat="server" />
<asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Display="Dynamic" />
<asp:CustomValidator ID="cvName" runat="server" ControlToValidate="txtName" Display="Dynamic" OnServerValidate="cvName_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblNotes" runat="server" /></td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" /><br />
<asp:TextBox ID="txtContactName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtContactName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtContactName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" CausesValidation="false" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvContactName" runat="server" ControlToValidate="txtContactName" ValidationGroup="Query" Display="Dynamic" />
<asp:ListView ID="lvContactList" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= name %></th><th><%= email %></th><th><%= telephone %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td>
<td><asp:LinkButton ID="lbtName" runat="server" CausesValidation="false" CommandName="EditDetail" CommandArgument='<%# Eval("Id") %>' OnCommand="ShowDetail_Command" ToolTip='<%# editContactTip %>' Text='<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Name"))) %>' /></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Email"))) %></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Telephone"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnSelectAll" runat="server" CausesValidation="false" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" CausesValidation="false" OnClick="btnClearAll_Click" />
</ContentTemplate>
</asp:UpdatePanel>
