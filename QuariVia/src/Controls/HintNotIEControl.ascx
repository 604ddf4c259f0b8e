<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.HintNotIEControl" %>
<p><asp:Label ID="lblHint" runat="server" /></p>
