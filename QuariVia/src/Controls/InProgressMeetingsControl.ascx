<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.InProgressMeetingsControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblInProgressMeetings" runat="server" /></h3>
<asp:TextBox ID="txtMeetingName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtMeetingName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtMeetingName" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" CausesValidation="false" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvMeetingName" runat="server" ControlToValidate="txtMeetingName" Display="Dynamic" />
<asp:Label ID="lblHint" runat="server" />
<asp:ListView ID="lvMeetingsList" runat="server" OnPagePropertiesChanging="lvMeetingsList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= meetingId %></th><th><%= meetingName %></th><th><%= contractUser %></th><th><%= beginTime %></th><th><%= endTime %></th><th><%= onlineCount %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td><td><%# Eval("Meetingid") %></td>
<td><asp:HyperLink ID="hlkDetail" runat="server" NavigateUrl='<%# "~/Meeting/MeetingDetail.aspx?meetingId=" + Eval("Meetingid") + "&backFlag=1" %>' ToolTip='<%# showDetailTip %>' Text='<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("MeetingName"))) %>' /></td>
<td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("ContractUser"))) %></td><td><%# Eval("BeginTime") %></td><td><%# Eval("EndTime") %></td><td><%# Eval("OnlineCount") %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvMeetingsList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Button ID="btnSelectAll" runat="server" CausesValidation="false" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" CausesValidation="false" OnClick="btnClearAll_Click" />
<asp:Button ID="btnDelete" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
<cc1:ConfirmButtonExtender ID="btnDelete_ConfirmButtonExtender" runat="server" TargetControlID="btnDelete" />
</ContentTemplate>
</asp:UpdatePanel>
