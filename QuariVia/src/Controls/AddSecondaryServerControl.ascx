<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AddSecondaryServerControl" %>
<asp:Label ID="lblSecondaryServerName" runat="server" />
<asp:TextBox ID="txtSecondaryServerName" runat="server" />
<asp:RequiredFieldValidator ID="rfvSecondaryServerName" runat="server" ControlToValidate="txtSecondaryServerName" Display="Dynamic" />
<asp:CustomValidator ID="cvSecondaryServerNameForAdd" runat="server" ControlToValidate="txtSecondaryServerName" Display="Dynamic" OnServerValidate="cvSecondaryServerNameForAdd_ServerValidate" />
<asp:Button ID="btnAddSecondaryServer" runat="server" OnClick="btnAddSecondaryServer_Click" />
