<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.HelpControl" %>
<h3><asp:Label ID="lblHelp" runat="server" /></h3>
<ul>
<li><asp:HyperLink ID="hlkOnlineHelp" runat="server" /></li>
<li><asp:HyperLink ID="hlkManual" runat="server" /></li>
<li><asp:HyperLink ID="hlkQuickStart" runat="server" /></li>
</ul>
