<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UpdateGroupControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblAddressBook" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h4><asp:Label ID="lblUpdateGroup" runat="server" /></h4>
<table>
<tr><td><asp:Label ID="lblName" runat="server" /></td><td><asp:TextBox ID="txtName" runat="server" />
<asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Display="Dynamic" ValidationGroup="Group" />
<asp:CustomValidator ID="cvName" runat="server" ControlToValidate="txtName" Display="Dynamic" ValidationGroup="Group" OnServerValidate="cvName_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblNotes" runat="server" /></td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" ValidationGroup="Group" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" /><br />
<asp:TextBox ID="txtContactName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtContactName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtContactName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" CausesValidation="false" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvContactName" runat="server" ControlToValidate="txtContactName" Display="Dynamic" ValidationGroup="Query" />
<asp:ListView ID="lvContactList" runat="server">
<LayoutTemplate>
<table>
<asp:PlaceHolder ID="phHeader" runat="server"><tr><th><%= select %></th><th><%= name %></th><th><%= email %></th><th><%= telephone %></th></tr></asp:PlaceHolder>
<asp:PlaceHolder ID="itemPlaceholder" runat="server" />
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" Checked='<%# GroupStat(Convert.ToInt32(Eval("Id"))) %>' /></td>
<td><asp:LinkButton ID="lbtName" runat="server" CommandName="EditDetail" CommandArgument='<%# Eval("Id") %>' OnCommand="ShowDetail_Command" CausesValidation="false" Text='<%# Eval("Name") %>' ToolTip='<%# editContactTip %>' /></td>
<td><%# Eval("Email") %></td><td><%# Eval("Telephone") %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnSelectAll" runat="server" CausesValidation="false" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" CausesValidation="false" OnClick="btnClearAll_Click" />
</ContentTemplate>
</asp:UpdatePanel>
