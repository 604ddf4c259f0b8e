<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.CascadeServersListControl" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:ListView ID="lvSecondaryServers" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= name %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Nodename"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnSelectAll" runat="server" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" OnClick="btnClearAll_Click" />
<asp:Label ID="lblHint" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
