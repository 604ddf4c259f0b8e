<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.PhoneUserLoginControl" %>
<asp:Label ID="lblUserLogin" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<table>
<tr><td><asp:Label ID="lblUserName" runat="server" /></td><td><asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revUserName" runat="server" ControlToValidate="txtUserName" ValidationExpression=".*\D.*" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblPassword" runat="server" /></td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="Dynamic" /></td></tr>
<tr><td colspan="2"><asp:Label ID="lblError" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /></td></tr>
</table>
</ContentTemplate>
</asp:UpdatePanel>
