<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.EditMeetingTimeControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<table>
<tr><td><asp:Label ID="lblBeginTime" runat="server" /></td>
<td><asp:TextBox ID="txtBeginDate" runat="server" />
<cc1:CalendarExtender ID="txtBeginDate_CalendarExtender" runat="server" TargetControlID="txtBeginDate" Format="yyyy-MM-dd" />
<asp:DropDownList ID="drpBeginHour" runat="server" />:<asp:DropDownList ID="drpBeginMinute" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContinueTime" runat="server" /></td>
<td><asp:DropDownList ID="drpContinueHour" runat="server" /><asp:DropDownList ID="drpContinueMinute" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
<asp:Label ID="lblHintTop" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
