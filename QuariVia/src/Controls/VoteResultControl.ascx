<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.VoteResultControl" %>
<h3><asp:Label ID="lbl_VoteResult" runat="server" /></h3>
<asp:ListView ID="lvVoteResultList" runat="server" OnPagePropertiesChanging="lvVoteResultList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<asp:PlaceHolder ID="phHeader" runat="server"><tr><th><%= itemName %></th><th><%= percent %></th><th><%= itemCount %></th><th><%= voter %></th></tr></asp:PlaceHolder>
<asp:PlaceHolder ID="itemPlaceholder" runat="server" />
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# GetItemName(Eval("ItemName").ToString()) %></td>
<td><div style='height:10px;width:<%# GetPercentWidth(Eval("Itemcount").ToString()) %>px;background-color:<%# Eval("Color") %>'></div><%# GetPercent(Eval("Itemcount").ToString()) %></td>
<td><%# Eval("Itemcount") %></td>
<td><%# voter.Length > 0 ? GetVoter(Eval("Itemid").ToString()) : "" %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvVoteResultList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager><br />
<asp:Button ID="cmd_Exit" runat="server" OnClick="cmd_Exit_Click" />
