<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingLogControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMyReports" runat="server" /><br />
<asp:TextBox ID="txtUserName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtUserName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtUserName" />
<asp:Button ID="btnQuery" runat="server" ValidationGroup="Query" OnClick="btnQuery_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" ValidationGroup="Query" Display="Dynamic" />
<asp:ListView ID="lvMeetingLog" runat="server" OnPagePropertiesChanging="lvMeetingLog_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= userName %></th><th><%= beTime %></th><th><%= operate %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Username"))) %></td><td><%# Eval("BeTime") %></td><td><%# GetOperate(Convert.ToString(Eval("Flag"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvMeetingLog" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
<asp:Button ID="btnExit" runat="server" OnClick="btnExit_Click" />
</ContentTemplate>
</asp:UpdatePanel>
