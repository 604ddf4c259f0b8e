<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ReplyProgramControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMeetingReplay" runat="server" /><br />
<asp:TextBox ID="txtUserName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtUserName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtUserName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" ValidationGroup="Query" Display="Dynamic" />
<asp:Label ID="lblHint" runat="server" />
<asp:ListView ID="lvProgramList" runat="server" OnPagePropertiesChanging="lvProgramList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= userName %></th><th><%= startTime %></th><th><%= vod %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("UserName"))) %></td>
<td><asp:LinkButton ID="lbtDetail" runat="server" CommandName="Detail" CommandArgument='<%# Eval("Id") %>' OnCommand="Program_Command" ToolTip='<%# showProgramDetailTip %>' Text='<%# Eval("StartTime") %>' /></td>
<td><asp:HyperLink ID="hlkVod" runat="server" Target="_blank" NavigateUrl='<%# GetVodNavigateUrl(Convert.ToString(Eval("Meetingid")), Convert.ToString(Eval("UserName")), Convert.ToString(Eval("FileName")), Convert.ToString(Eval("Type"))) %>' ToolTip='<%# playTip %>' Text='<%# vod %>' /></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvProgramList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
<asp:Button ID="btnShowDetail" runat="server" OnClick="btnShowDetail_Click" />
<asp:Button ID="btnSelectAll" runat="server" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" OnClick="btnClearAll_Click" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
<cc1:ConfirmButtonExtender ID="btnDelete_ConfirmButtonExtender" runat="server" TargetControlID="btnDelete" />
<asp:Button ID="btnExit" runat="server" OnClick="btnExit_Click" />
</ContentTemplate>
</asp:UpdatePanel>
