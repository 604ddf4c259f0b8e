<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingNoticeControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMeetingAdd" runat="server" /> - <asp:Label ID="lblSendNotice" runat="server" />
<table>
<tr><td><asp:Label ID="lblAttendeeType" runat="server" /></td><td><asp:DropDownList ID="drpUserType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpUserType_SelectedIndexChanged" /></td></tr>
<tr><td><asp:Label ID="lblContent" runat="server" /></td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></td></tr>
<tr><td><asp:Label ID="lblAttendees" runat="server" /></td><td>
<asp:HyperLink ID="hlkAttendee" runat="server" NavigateUrl="javascript:void(0)" />
<cc1:ModalPopupExtender ID="hlkAttendee_ModalPopupExtender" runat="server" TargetControlID="hlkAttendee" PopupControlID="Panel1" PopupDragHandleControlID="Panel3" />
<asp:ListView ID="lvAttendeeList" runat="server">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= name %></th><th><%= email %></th><th><%= telephone %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Name"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Email"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Telephone"))) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
</td></tr>
</table>
<asp:CheckBox ID="chkSendIMNotice" runat="server" /><br />
<asp:Button ID="btnSend" runat="server" OnClick="btnSend_Click" />
<asp:Button ID="btnSelectAll" runat="server" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" OnClick="btnClearAll_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Label ID="lblHint" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
<ProgressTemplate><%= waitingHint %></ProgressTemplate>
</asp:UpdateProgress>
<asp:Panel ID="Panel1" runat="server" style="display:none">
<asp:Panel ID="Panel3" runat="server"><asp:Label ID="lblInviteAttendee" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel3" runat="server">
<ContentTemplate>
<asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" OnClick="ibtShut_Click" />
<iframe src="<%= iframeUrl %>" width="600" height="450" frameborder="0"></iframe>
</ContentTemplate>
</asp:UpdatePanel>
</asp:Panel>
