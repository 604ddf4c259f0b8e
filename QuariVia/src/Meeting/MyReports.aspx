<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MyReports" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MyReportsControl.ascx" TagName="MyReportsControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MyReportsControl ID="MyReportsControl1" runat="server" />
</asp:Content>
