<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MyUseReport" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/UseReportControl.ascx" TagName="UseReportControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UseReportControl ID="UseReportControl1" runat="server" />
</asp:Content>
