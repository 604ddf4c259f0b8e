<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingListControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMeetingList" runat="server" />
<asp:Panel ID="panelQueryByDate" runat="server">
<asp:ImageButton ID="ibtPreDay" runat="server" ImageUrl="~/images/preday.gif" OnClick="ibtPreDay_Click" />
<asp:Label ID="lblDate" runat="server" />
<asp:ImageButton ID="ibtNextDay" runat="server" ImageUrl="~/images/nextday.gif" OnClick="ibtNextDay_Click" />
<asp:LinkButton ID="lbtToday" runat="server" OnClick="lbtToday_Click" />
<asp:LinkButton ID="lbtTomorrow" runat="server" OnClick="lbtTomorrow_Click" />
<asp:HyperLink ID="hlkCalendar" runat="server" ImageUrl="~/images/calendar.gif" NavigateUrl="javascript:void(0)" />
<cc1:ModalPopupExtender ID="hlkCalendar_ModalPopupExtender" runat="server" TargetControlID="hlkCalendar" PopupControlID="panelCalendar" CancelControlID="ibtShut" PopupDragHandleControlID="panelCalendarTitle" />
<asp:Button ID="btnRefresh" runat="server" Text="&#8635;" OnClick="btnRefresh_Click" />
</asp:Panel>
<asp:TextBox ID="txtMeetingName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtMeetingName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtMeetingName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvMeetingName" runat="server" ControlToValidate="txtMeetingName" ValidationGroup="Query" Display="Dynamic" />
<asp:ListView ID="lvMeetingsList" runat="server" OnPagePropertiesChanging="lvMeetingsList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= meetingId %></th><th><%= meetingName %></th><th><%= contractUser %></th><th><%= beginTime %></th><th><%= duration %></th><th><%= onlineCount %></th><th><%= state %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# Eval("Meetingid") %></td>
<td><asp:LinkButton ID="lbtEnter" runat="server" CommandName="Enter" CommandArgument='<%# Eval("Meetingid") %>' OnCommand="EnterRoom_Command" ToolTip='<%# joinMeetingTip %>' Text='<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("MeetingName"))) %>' /></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("ContractUser"))) %></td><td><%# Eval("BeginTime") %></td>
<td><%# GetDuration(Eval("BeginTime").ToString(), Eval("EndTime").ToString()) %></td><td><%# Eval("OnlineCount") %></td>
<td><%# ShowStat(Convert.ToString(Eval("Flag")), Convert.ToString(Eval("FunctionList"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvMeetingsList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
<asp:Panel ID="panelCascadeMeetingsList" runat="server">
<asp:Label ID="lblCascadeMeetingsList" runat="server" />
<asp:ListView ID="lvCascadeMeetingsList" runat="server" OnPagePropertiesChanging="lvCascadeMeetingsList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= meetingId %></th><th><%= meetingName %></th><th><%= contractUser %></th><th><%= beginTime %></th><th><%= duration %></th><th><%= onlineCount %></th><th><%= state %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# Eval("Meetingid") %></td>
<td><asp:LinkButton ID="lbtEnter" runat="server" CommandName="Enter" CommandArgument='<%# Eval("Meetingid") %>' OnCommand="EnterRoom_Command" ToolTip='<%# joinMeetingTip %>' Text='<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("MeetingName"))) %>' /></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("ContractUser"))) %></td><td><%# Eval("BeginTime") %></td>
<td><%# GetDuration(Eval("BeginTime").ToString(), Eval("EndTime").ToString()) %></td><td><%# Eval("OnlineCount") %></td>
<td><%# ShowStat(Convert.ToString(Eval("Flag")), Convert.ToString(Eval("FunctionList"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager1" runat="server" PagedControlID="lvCascadeMeetingsList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="panelCalendar" runat="server" style="display:none">
<asp:Panel ID="panelCalendarTitle" runat="server"><asp:Label ID="lblSlectDate" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate>
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" OnClick="ibtShut_Click" />
<iframe src="<%= ResolveUrl("~/Meeting/Calendar.aspx") %>" width="250" height="220" frameborder="0"></iframe><br />
<asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
</ContentTemplate>
</asp:UpdatePanel>
</asp:Panel>
