<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.HistoryDataClearControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblDatabaseManage" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblHistoryDataClear" runat="server" /><br />
<asp:Label ID="lblDataClearHint" runat="server" /><br />
<asp:TextBox ID="txtDateFrom" runat="server" />
<cc1:CalendarExtender ID="txtDateFrom_CalendarExtender" runat="server" TargetControlID="txtDateFrom" Format="yyyy-MM-dd" />
<asp:Label ID="lblTo" runat="server" />
<asp:TextBox ID="txtDateTo" runat="server" />
<cc1:CalendarExtender ID="txtDateTo_CalendarExtender" runat="server" TargetControlID="txtDateTo" Format="yyyy-MM-dd" />
<asp:RequiredFieldValidator ID="rfvDateFrom" runat="server" ControlToValidate="txtDateFrom" Display="Dynamic" />
<asp:RequiredFieldValidator ID="rfvDateTo" runat="server" ControlToValidate="txtDateTo" Display="Dynamic" />
<asp:CompareValidator ID="cvDateFrom" runat="server" ControlToValidate="txtDateFrom" Operator="DataTypeCheck" Type="Date" Display="Dynamic" />
<asp:CompareValidator ID="cvDateTo" runat="server" ControlToValidate="txtDateTo" Operator="DataTypeCheck" Type="Date" Display="Dynamic" />
<asp:CompareValidator ID="cpvTime" runat="server" ControlToValidate="txtDateTo" ControlToCompare="txtDateFrom" Operator="GreaterThanEqual" Type="Date" Display="Dynamic" /><br />
<asp:Button ID="btnClear" runat="server" OnClick="btnClear_Click" />
<asp:Label ID="lblMessage" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
