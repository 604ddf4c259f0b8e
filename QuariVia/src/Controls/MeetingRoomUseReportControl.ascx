<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingRoomUseReportControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMeetingRoomUseReport" runat="server" /><br />
<asp:TextBox ID="txtMeetingName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtMeetingName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtMeetingName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvMeetingName" runat="server" ControlToValidate="txtMeetingName" ValidationGroup="Query" Display="Dynamic" />
<asp:ListView ID="lvMeetingsList" runat="server" OnPagePropertiesChanging="lvMeetingsList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= meetingId %></th><th><%= meetingName %></th><th><%= beginTime %></th><th><%= endTime %></th><th><%= stat %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# Eval("Meetingid") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("MeetingName"))) %></td><td><%# Eval("BeginTime") %></td><td><%# Eval("EndTime") %></td>
<td><asp:LinkButton ID="lbtStat" runat="server" CommandName="Stat" CommandArgument='<%# Eval("Meetingid") %>' OnCommand="MeetingRoom_Command" Text='<%# stat %>' /></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvMeetingsList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
</ContentTemplate>
</asp:UpdatePanel>
