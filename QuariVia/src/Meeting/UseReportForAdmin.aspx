<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.UseReportForAdmin" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/UseReportForAdminControl.ascx" TagName="UseReportForAdminControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UseReportForAdminControl ID="UseReportForAdminControl1" runat="server" />
</asp:Content>
