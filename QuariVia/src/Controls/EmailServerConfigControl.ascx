<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.EmailServerConfigControl" %>
<h3><asp:Label ID="lblServerSettings" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblEmailServerConfig" runat="server" />
<table>
<tr><td><asp:Label ID="lblMailServer" runat="server" /></td>
<td><asp:TextBox ID="txtMailServer" runat="server" />
<asp:RequiredFieldValidator ID="rfvMailServer" runat="server" ControlToValidate="txtMailServer" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblMailAddress" runat="server" /></td>
<td><asp:TextBox ID="txtMailAddress" runat="server" />
<asp:RequiredFieldValidator ID="rfvMailAddress" runat="server" ControlToValidate="txtMailAddress" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtMailAddress" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
<tr><td><asp:Label ID="lblPassword" runat="server" /></td>
<td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="Dynamic" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Label ID="lblMessage" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
