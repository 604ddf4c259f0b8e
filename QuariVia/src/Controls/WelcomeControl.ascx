<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.WelcomeControl" %>
<h3><asp:Label ID="lblWelcome" runat="server" /></h3>
<p><asp:Label ID="lblWelcomeMessage" runat="server" /></p>
<asp:LinkButton ID="lbtBack" runat="server" OnClick="lbtBack_Click" />
<iframe src="CheckClientInstall.aspx" width="0" height="0" frameborder="0"></iframe>
