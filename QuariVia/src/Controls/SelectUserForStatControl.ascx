<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.SelectUserForStatControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblUserReport" runat="server" /><br />
<asp:TextBox ID="txtUserName" runat="server" />
<cc1:TextBoxWatermarkExtender ID="txtUserName_TextBoxWatermarkExtender" runat="server" TargetControlID="txtUserName" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" />
</ContentTemplate>
</asp:UpdatePanel>
