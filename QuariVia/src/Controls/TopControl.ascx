<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.TopControl" %>
<table width="100%">
<tr><td><asp:Image ID="imgLogo" runat="server" /> <asp:Label ID="lblSiteDescription" runat="server" /></td>
<td align="right"><asp:Label ID="lblWelcome" runat="server" /> <asp:LinkButton ID="lbtExit" runat="server" CausesValidation="false" OnClick="lbtExit_Click" /></td></tr>
</table>
