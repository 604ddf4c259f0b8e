<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.ReplayServerConfiguration" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/ReplayServerConfigControl.ascx" TagName="ReplayServerConfigControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ReplayServerConfigControl ID="ReplayServerConfigControl1" runat="server" />
</asp:Content>
