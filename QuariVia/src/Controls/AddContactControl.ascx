<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AddContactControl" %>
<h3><asp:Label ID="lblAddressBook" runat="server" /></h3>
<asp:Label ID="lblNewContact" runat="server" />
<table>
<tr><td><asp:Label ID="lblName" runat="server" /></td>
<td><asp:TextBox ID="txtName" runat="server" />
<asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblEmail" runat="server" /></td>
<td><asp:TextBox ID="txtEmail" runat="server" />
<asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
<tr><td><asp:Label ID="lblCompany" runat="server" /></td><td><asp:TextBox ID="txtCompany" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblProfessionalTitle" runat="server" /></td><td><asp:TextBox ID="txtProfessionalTitle" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTelephone" runat="server" /></td><td><asp:TextBox ID="txtTelephone" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMobile" runat="server" /></td><td><asp:TextBox ID="txtMobile" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAddress" runat="server" /></td><td><asp:TextBox ID="txtAddress" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblNotes" runat="server" /></td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
