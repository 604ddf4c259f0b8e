<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UseReportControl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblUseReport" runat="server" /></h3>
<asp:Table ID="tblMyReport" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:Button ID="btnExcel" runat="server" OnClick="btnExcel_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
