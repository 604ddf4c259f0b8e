<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AttendeesListControl" %>
<h3><asp:Label ID="lblAttendees" runat="server" /></h3>
<asp:ListView ID="lvAttendees" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= name %></th><th><%= email %></th><th><%= telephone %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Name"))) %></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Email"))) %></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Telephone"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
