<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.DepartmentManageControl" %>
<h3><asp:Label ID="lblDepartmentManage" runat="server" /></h3>
<table>
<tr><td valign="top"><asp:TreeView ID="tvDepartment" runat="server" OnSelectedNodeChanged="tvDepartment_SelectedNodeChanged" /></td>
<td valign="top">
<asp:GridView ID="gvDepartment" runat="server" AutoGenerateColumns="false" OnRowCommand="gvDepartment_RowCommand">
<Columns>
<asp:BoundField DataField="Name" />
<asp:BoundField DataField="Detail" />
<asp:TemplateField><ItemTemplate>
<asp:LinkButton ID="lbtEdit" runat="server" CommandName="EditDepartment" CommandArgument='<%# Eval("Id") %>' Text='<%# edit %>' />
<asp:LinkButton ID="lbtDelete" runat="server" CommandName="DeleteDepartment" CommandArgument='<%# Eval("Id") %>' Text='<%# delete %>' />
</ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
<asp:Label ID="lblHint" runat="server" />
</td></tr>
</table>
