<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingReportControl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMeetingReport" runat="server" />
<asp:Table ID="tblMeetingReport" runat="server" Width="100%" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:Button ID="btnExcel" runat="server" OnClick="btnExcel_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
