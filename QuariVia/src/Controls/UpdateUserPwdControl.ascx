<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UpdateUserPwdControl" %>
<h3><asp:Label ID="lblUserManage" runat="server" /> - <asp:Label ID="lblUpdateUserPwd" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblName" runat="server" /></td><td><asp:TextBox ID="txtName" runat="server" ReadOnly="true" /></td></tr>
<tr><td><asp:Label ID="lblNewPwd" runat="server" /></td><td><asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvNewPwd" runat="server" ControlToValidate="txtNewPwd" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lblReNewPwd" runat="server" /></td><td><asp:TextBox ID="txtReNewPwd" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="rfvReNewPwd" runat="server" ControlToValidate="txtReNewPwd" Display="Dynamic" />
<asp:CompareValidator ID="cpvPwd" runat="server" ControlToValidate="txtReNewPwd" ControlToCompare="txtNewPwd" Display="Dynamic" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
