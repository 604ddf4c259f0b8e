<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.ServicesManageLog" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/ServicesManageLogControl.ascx" TagName="ServicesManageLogControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ServicesManageLogControl ID="ServicesManageLogControl1" runat="server" />
</asp:Content>
