<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.ServicesManage" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/ServicesManageControl.ascx" TagName="ServicesManageControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ServicesManageControl ID="ServicesManageControl1" runat="server" />
</asp:Content>
