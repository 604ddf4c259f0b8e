<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.CheckAttendeesCountControl" %>
<h3><asp:Label ID="lblMeetingAdd" runat="server" /></h3>
<asp:Label ID="lblHint" runat="server" />
<asp:LinkButton ID="lbtEdit" runat="server" Visible="false" OnClick="lbtEdit_Click" />
