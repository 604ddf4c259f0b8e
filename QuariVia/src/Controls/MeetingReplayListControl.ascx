<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingReplayListControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMeetingReplay" runat="server" /><br />
<asp:TextBox ID="txtMeetingName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtMeetingName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtMeetingName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvMeetingName" runat="server" ControlToValidate="txtMeetingName" ValidationGroup="Query" Display="Dynamic" />
<asp:ListView ID="lvMeetingReplay" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= meetingId %></th><th><%= meetingName %></th><th><%= fileQuantity %></th><th><%= watch %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# Eval("MeetingID") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("MeetingName"))) %></td><td><%# GetFileQuantity(Eval("MeetingID").ToString()) %></td>
<td><asp:LinkButton ID="lbtReplay" runat="server" CommandName="Replay" CommandArgument='<%# Eval("MeetingID") %>' OnCommand="Replay_Command" ToolTip='<%# enterProgramListTip %>' Text='<%# watch %>' /></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvMeetingReplay" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
</ContentTemplate>
</asp:UpdatePanel>
