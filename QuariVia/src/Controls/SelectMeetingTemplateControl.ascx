<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.SelectMeetingTemplateControl" %>
<asp:Label ID="lblAddByTemplate" runat="server" /><br />
<asp:Label ID="lblAddByTemplateHint" runat="server" />
<asp:ListView ID="lvTemplatesList" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= templateName %></th><th><%= selected %></th><th><%= addMeeting %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# GetTemplateName(Convert.ToInt32(Eval("TemplateType"))) %> (<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("MeetingName"))) %>)</td>
<td><asp:LinkButton ID="lbtSelected" runat="server" CommandName="Selected" CommandArgument='<%# Eval("Templateid") %>' OnCommand="Template_Command" ToolTip='<%# editTemplateTip %>' Text='<%# selected %>' /></td>
<td><asp:LinkButton ID="lbtAddMeeting" runat="server" CommandName="AddMeeting" CommandArgument='<%# Eval("Templateid") %>' OnCommand="Template_Command" ToolTip='<%# addMeetingTip %>' Text='<%# addMeeting %>' /></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
