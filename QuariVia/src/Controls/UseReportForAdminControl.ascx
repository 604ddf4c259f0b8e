<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UseReportForAdminControl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblUseReport" runat="server" /></h3>
<asp:Table ID="tblMyReport" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:Button ID="btnSettingStatTime" runat="server" OnClick="btnSettingStatTime_Click" />
<asp:Button ID="btnExcel" runat="server" OnClick="btnExcel_Click" />
