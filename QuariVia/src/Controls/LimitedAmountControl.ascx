<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.LimitedAmountControl" %>
<h3><asp:Label ID="lblMeetingAdd" runat="server" /></h3>
<asp:Label ID="lblHint" runat="server" />
