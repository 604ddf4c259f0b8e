<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AttendeesControl" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Button ID="btnInviteFromAddressBook" runat="server" CausesValidation="false" OnClick="btnInviteFromAddressBook_Click" />
<asp:Button ID="btnInviteFromOrg" runat="server" CausesValidation="false" OnClick="btnInviteFromOrg_Click" /><br />
<asp:Label ID="lblInvitedAttendees" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:ListView ID="lvAttendees" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= name %></th><th><%= email %></th><th><%= telephone %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Name"))) %></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Email"))) %></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Telephone"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnSubmit" runat="server" CausesValidation="false" OnClick="btnSubmit_Click" />
<asp:Button ID="btnSelectAll" runat="server" CausesValidation="false" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" CausesValidation="false" OnClick="btnClearAll_Click" />
<asp:Button ID="btnDelete" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<hr /><asp:Label ID="lblNewAttendee" runat="server" />
<table>
<tr><td><asp:Label ID="lblName" runat="server" /></td>
<td><asp:TextBox ID="txtName" runat="server" />
<asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblEmail" runat="server" /></td>
<td><asp:TextBox ID="txtEmail" runat="server" />
<asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
<tr><td><asp:Label ID="lblTelephone" runat="server" /></td><td><asp:TextBox ID="txtTelephone" runat="server" /></td></tr>
</table>
<asp:CheckBox ID="chkAddToAddressbook" runat="server" />
<asp:Button ID="btnAddAttendee" runat="server" OnClick="btnAddAttendee_Click" />
<asp:Label ID="lblHint" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
