<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingInfo" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<asp:Panel ID="Panel1" runat="server">
<h3><asp:Label ID="lblMeetingInfo" runat="server" /></h3>
<p><asp:Label ID="lblName" runat="server" /><asp:Label ID="lblMeetingName" runat="server" /></p>
<p><asp:Label ID="lblTime" runat="server" /><asp:Label ID="lblMeetingTime" runat="server" /></p>
<p><asp:Label ID="lblTotal" runat="server" /><asp:Label ID="lblBrief" runat="server" /></p>
<asp:Panel ID="panelAgenda" runat="server">
<p><asp:Label ID="lblAgenda" runat="server" /> <asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" /></p>
<p><asp:Label ID="lblAgendaData" runat="server" /></p>
</asp:Panel>
</asp:Panel>
</form>
</body>
</html>
