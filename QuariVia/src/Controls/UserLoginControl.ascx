<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UserLoginControl" %>
<h3><asp:Label ID="lblUserLogin" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<table>
<tr><td><asp:Label ID="lblUserName" runat="server" /></td><td><asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revUserName" runat="server" ControlToValidate="txtUserName" ValidationExpression=".*\D.*" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblPassword" runat="server" /></td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="Dynamic" /></td></tr>
</table>
<asp:Label ID="lblError" runat="server" /><br />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:LinkButton ID="lbtForgotPassword" runat="server" CausesValidation="false" OnClick="lbtForgotPassword_Click" />
</ContentTemplate>
</asp:UpdatePanel>
