<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.StatTimeSettingControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<h3><asp:Label ID="lblUseReport" runat="server" /></h3>
<asp:TextBox ID="txtStatFrom" runat="server" />
<cc1:CalendarExtender ID="txtStatFrom_CalendarExtender" runat="server" TargetControlID="txtStatFrom" Format="yyyy-MM-dd" />
<asp:Label ID="lblStatTo" runat="server" />
<asp:TextBox ID="txtStatTo" runat="server" />
<cc1:CalendarExtender ID="txtStatTo_CalendarExtender" runat="server" TargetControlID="txtStatTo" Format="yyyy-MM-dd" />
<asp:Button ID="btnGetReport" runat="server" OnClick="btnGetReport_Click" /><br />
<asp:RequiredFieldValidator ID="rfvStatFrom" runat="server" ControlToValidate="txtStatFrom" Display="Dynamic" />
<asp:RequiredFieldValidator ID="rfvStatTo" runat="server" ControlToValidate="txtStatTo" Display="Dynamic" />
<asp:CompareValidator ID="cvDateFrom" runat="server" ControlToValidate="txtStatFrom" Operator="DataTypeCheck" Type="Date" Display="Dynamic" />
<asp:CompareValidator ID="cvDateTo" runat="server" ControlToValidate="txtStatTo" Operator="DataTypeCheck" Type="Date" Display="Dynamic" />
<asp:CompareValidator ID="cpvTime" runat="server" ControlToValidate="txtStatTo" ControlToCompare="txtStatFrom" Operator="GreaterThanEqual" Type="Date" Display="Dynamic" />
