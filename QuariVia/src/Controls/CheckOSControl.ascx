<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.CheckOSControl" %>
<asp:Label ID="lblCheckSystem" runat="server" />
