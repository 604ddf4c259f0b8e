<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.ServicesDetail" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/ServicesDetailControl.ascx" TagName="ServicesDetailControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ServicesDetailControl ID="ServicesDetailControl1" runat="server" />
</asp:Content>
