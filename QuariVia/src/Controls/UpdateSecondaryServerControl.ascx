<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UpdateSecondaryServerControl" %>
<asp:Label ID="lblSecondaryServerName" runat="server" />
<asp:TextBox ID="txtSecondaryServerName" runat="server" />
<asp:RequiredFieldValidator ID="rfvSecondaryServerName" runat="server" ControlToValidate="txtSecondaryServerName" Display="Dynamic" />
<asp:CustomValidator ID="cvSecondaryServerNameForUpdate" runat="server" ControlToValidate="txtSecondaryServerName" Display="Dynamic" OnServerValidate="cvSecondaryServerNameForUpdate_ServerValidate" />
<asp:Button ID="btnUpdateSecondaryServer" runat="server" OnClick="btnUpdateSecondaryServer_Click" />
