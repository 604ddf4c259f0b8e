<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MyMeetingsControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMyMeetings" runat="server" /><br />
<asp:TextBox ID="txtMeetingName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtMeetingName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtMeetingName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Button ID="btnNewMeeting" runat="server" OnClick="btnNewMeeting_Click" />
<asp:RequiredFieldValidator ID="rfvMeetingName" runat="server" ControlToValidate="txtMeetingName" ValidationGroup="Query" Display="Dynamic" />
<asp:Label ID="lblHint" runat="server" />
<asp:ListView ID="lvMeetingsList" runat="server" OnPagePropertiesChanging="lvMeetingsList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= meetingId %></th><th><%= meetingName %></th><th><%= beginTime %></th><th><%= endTime %></th><th><%= state %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td>
<td><asp:LinkButton ID="lbtDetail" runat="server" CommandName="Detail" CommandArgument='<%# Eval("Meetingid") %>' OnCommand="MeetingRoom_Command" ToolTip='<%# showDetailTip %>' Text='<%# Eval("Meetingid") %>' /></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("MeetingName"))) %></td><td><%# Eval("BeginTime") %></td><td><%# Eval("EndTime") %></td>
<td><%# ShowStat(Convert.ToString(Eval("Flag")), Convert.ToString(Eval("FunctionList"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvMeetingsList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
<asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" />
<asp:Button ID="btnShowDetail" runat="server" OnClick="btnShowDetail_Click" />
<asp:Button ID="btnSelectAll" runat="server" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" OnClick="btnClearAll_Click" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
<cc1:ConfirmButtonExtender ID="btnDelete_ConfirmButtonExtender" runat="server" TargetControlID="btnDelete" />
</ContentTemplate>
</asp:UpdatePanel>
