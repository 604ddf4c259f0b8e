<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.EditPersonalInfoControl" %>
<h3><asp:Label ID="lblEditPersonalInfo" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblUserName" runat="server" /></td><td><asp:TextBox ID="txtUserName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTrueName" runat="server" /></td>
<td><asp:TextBox ID="txtTrueName" runat="server" />
<asp:RequiredFieldValidator ID="rfvTrueName" runat="server" ControlToValidate="txtTrueName" Display="Dynamic" />
<asp:CustomValidator ID="cvTrueName" runat="server" ControlToValidate="txtTrueName" Display="Dynamic" OnServerValidate="cvTrueName_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblEmail" runat="server" /></td>
<td><asp:TextBox ID="txtEmail" runat="server" />
<asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
<asp:CustomValidator ID="cvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" OnServerValidate="cvEmail_ServerValidate" /></td></tr>
<tr><td><asp:Label ID="lblAddress" runat="server" /></td><td><asp:TextBox ID="txtAddress" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTelephone" runat="server" /></td><td><asp:TextBox ID="txtTelephone" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMobile" runat="server" /></td><td><asp:TextBox ID="txtMobile" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
