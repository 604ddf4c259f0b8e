<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.VoteListControl" %>
<h3><asp:Label ID="lbl_ManageVote" runat="server" /></h3>
<asp:ListView ID="lvVoteList" runat="server" OnPagePropertiesChanging="lvVoteList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<asp:PlaceHolder ID="phHeader" runat="server"><tr><th><%= voteId %></th><th><%= voteTitle %></th><th><%= multi %></th><th><%= active %></th><th><%= runTime %></th><th><%= optVote %></th></tr></asp:PlaceHolder>
<asp:PlaceHolder ID="itemPlaceholder" runat="server" />
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# Eval("Voteid") %></td><td><%# Eval("Votename") %></td>
<td><%# GetVoteProperty(Eval("Multi").ToString()) %></td><td><%# GetVoteProperty(Eval("Active").ToString()) %></td><td><%# Eval("DateEnd") %></td>
<td><asp:LinkButton ID="lbtVote" runat="server" OnCommand="VoteList_Command" CommandArgument='<%# Eval("Voteid") %>' CommandName='<%# GetVoteCommandName(Eval("Pub").ToString(), Eval("Active").ToString()) %>' Text='<%# GetVoteButtonText(Eval("Pub").ToString(), Eval("Active").ToString()) %>' Enabled='<%# GetVoteButtonState(Eval("Pub").ToString(), Eval("Active").ToString()) %>' />
<asp:LinkButton ID="lbtView" runat="server" OnCommand="VoteList_Command" CommandArgument='<%# Eval("Voteid") %>' CommandName='<%# GetViewCommandName(Eval("Pub").ToString()) %>' Text='<%# GetViewButtonText(Eval("Pub").ToString()) %>' />
<asp:LinkButton ID="lbtDelete" runat="server" OnCommand="VoteList_Command" CommandArgument='<%# Eval("Voteid") %>' CommandName="Del" Text='<%# delete %>' Enabled='<%# GetDeleteButtonState(Eval("Active").ToString()) %>' /></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvVoteList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
