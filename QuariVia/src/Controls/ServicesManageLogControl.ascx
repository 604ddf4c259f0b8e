<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ServicesManageLogControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblServicesManageLog" runat="server" /></h3>
<asp:ListView ID="lvServiceLogList" runat="server" OnPagePropertiesChanging="lvServiceLogList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<asp:PlaceHolder ID="phHeader" runat="server"><tr><th><%= logId %></th><th><%= doTime %></th><th><%= operationType %></th><th><%= reasonType %></th><th><%= operateResult %></th></tr></asp:PlaceHolder>
<asp:PlaceHolder ID="itemPlaceholder" runat="server" />
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><%# Eval("Id") %></td><td><%# Eval("DoTime") %></td><td><%# GetOperationType(Eval("OperationType").ToString()) %></td><td><%# GetReason(Eval("ReasonType").ToString()) %></td><td><%# GetResult(Eval("SuccessFlag").ToString()) %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvServiceLogList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager><br />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
<cc1:ConfirmButtonExtender ID="btnDelete_ConfirmButtonExtender" runat="server" TargetControlID="btnDelete" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Label ID="lblHint" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
