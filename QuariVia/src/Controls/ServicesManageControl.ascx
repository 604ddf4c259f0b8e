<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ServicesManageControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblServicesManage" runat="server" /></h3>
<asp:ListView ID="lvServicesList" runat="server">
<LayoutTemplate>
<table>
<asp:PlaceHolder ID="phHeader" runat="server"><tr><th><%= serverName %></th><th><%= svrIP %></th><th><%= state %></th><th><%= liveMeeting %></th><th><%= onlineCount %></th><th><%= opt %></th></tr></asp:PlaceHolder>
<asp:PlaceHolder ID="itemPlaceholder" runat="server" />
</table>
</LayoutTemplate>
<ItemTemplate>
<tr>
<td><asp:LinkButton ID="lbtDetail" runat="server" CommandName="Detail" OnCommand="Services_Command" Text='<%# Eval("Nodename") %>' ToolTip='<%# showServicesDetailToolTip %>' /></td>
<td><%# GetServerIP() %></td>
<td><%# ShowState() %></td>
<td><%# GetLiveMeetingCount() %></td>
<td><%# GetOnlineAttendeesCount() %></td>
<td><asp:LinkButton ID="lbtOperate" runat="server" CommandName='<%# ShowButtonCommand() %>' OnCommand="Services_Command" Text='<%# ShowButtonText() %>' ToolTip='<%# ShowButtonToolTip() %>' Enabled='<%# GetOperationButtonState() %>' />
<cc1:ConfirmButtonExtender ID="lbtOperate_ConfirmButtonExtender" runat="server" TargetControlID="lbtOperate" ConfirmText='<%# ShowConfirmText() %>' />
<asp:LinkButton ID="lbtReStartServices" runat="server" CommandName="Restart" OnCommand="Services_Command" Text='<%# restartServices %>' ToolTip='<%# reStartServicesToolTip %>' Enabled='<%# GetRestartButtonState() %>' />
<cc1:ConfirmButtonExtender ID="lbtReStartServices_ConfirmButtonExtender" runat="server" TargetControlID="lbtReStartServices" ConfirmText='<%# lbtReStartServicesConfirmText %>' /></td>
</tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:Label ID="lblHint" runat="server" />
<asp:LinkButton ID="lbtOK" runat="server" OnClick="lbtOK_Click" />
<asp:LinkButton ID="lbtShowModalPopup" runat="server" />
<cc1:ModalPopupExtender ID="lbtShowModalPopup_ModalPopupExtender" runat="server" TargetControlID="lbtShowModalPopup" PopupControlID="panelWaiting" />
<asp:Panel ID="panelWaiting" runat="server">
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate><iframe src="<%= iframeWaitingUrl %>" width="300" height="100" frameborder="0"></iframe></ContentTemplate>
</asp:UpdatePanel>
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
