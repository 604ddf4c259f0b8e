<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.PersonalControl" %>
<table>
<tr><td colspan="2"><asp:Label ID="lblPersonal" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblUserName" runat="server" /></td><td><asp:Label ID="lblUserNameData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTrueName" runat="server" /></td><td><asp:Label ID="lblTrueNameData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblEmail" runat="server" /></td><td><asp:Label ID="lblEmailData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAddress" runat="server" /></td><td><asp:Label ID="lblAddressData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTelephone" runat="server" /></td><td><asp:Label ID="lblTelephoneData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMobile" runat="server" /></td><td><asp:Label ID="lblMobileData" runat="server" /></td></tr>
<tr><td colspan="2"><asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" /> <asp:Button ID="btnUpdatePwd" runat="server" OnClick="btnUpdatePwd_Click" /></td></tr>
</table>
