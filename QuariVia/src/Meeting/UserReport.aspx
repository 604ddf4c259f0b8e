<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.UserReport" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/UserReportControl.ascx" TagName="UserReportControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UserReportControl ID="UserReportControl1" runat="server" />
</asp:Content>
