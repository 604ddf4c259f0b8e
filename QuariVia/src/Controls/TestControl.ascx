<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.TestControl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblTestMeetingRoom" runat="server" /></h3>
<p><asp:Label ID="lblHint" runat="server" /></p>
<asp:Panel ID="panelTestRoom" runat="server">
<p><asp:Label ID="lblTestRoomState" runat="server" /></p>
<asp:Button ID="btnEnterTestRoom" runat="server" OnClick="btnEnterTestRoom_Click" />
<asp:Button ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" />
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
