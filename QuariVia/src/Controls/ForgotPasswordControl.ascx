<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ForgotPasswordControl" %>
<h3><asp:Label ID="lblForgotPassword" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblHint" runat="server" /><br />
<asp:Label ID="lblUserEmail" runat="server" />
<asp:TextBox ID="txtEmail" runat="server" />
<asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
<asp:CustomValidator ID="cvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" OnServerValidate="cvEmail_ServerValidate" /><br />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnBack" runat="server" CausesValidation="false" OnClick="btnBack_Click" />
<asp:Label ID="lblHintInfo" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
