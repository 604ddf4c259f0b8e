<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.SelectAttendeesFromAddressbookControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblHint" runat="server" /><br />
<asp:Label ID="lblView" runat="server" />
<asp:DropDownList ID="drpViewCategories" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpViewCategories_SelectedIndexChanged" />
<asp:TextBox ID="txtContactName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtContactName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtContactName" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<asp:ListView ID="lvContactList" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= name %></th><th><%= email %></th><th><%= telephone %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Name"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Email"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Telephone"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnAddContact" runat="server" OnClick="btnAddContact_Click" />
<asp:Button ID="btnSelectAll" runat="server" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" OnClick="btnClearAll_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
</ContentTemplate>
</asp:UpdatePanel>
