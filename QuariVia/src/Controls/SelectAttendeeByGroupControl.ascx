<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.SelectAttendeeByGroupControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblHint" runat="server" /><br />
<asp:Label ID="lblView" runat="server" />
<asp:DropDownList ID="drpViewCategories" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpViewCategories_SelectedIndexChanged" />
<asp:TextBox ID="txtGroupName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtGroupName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtGroupName" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<asp:ListView ID="lvGroupList" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= groupName %></th><th><%= notes %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("GroupName"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Notes"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Button ID="btnAddGroup" runat="server" OnClick="btnAddGroup_Click" />
<asp:Button ID="btnSelectAll" runat="server" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" OnClick="btnClearAll_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
</ContentTemplate>
</asp:UpdatePanel>
