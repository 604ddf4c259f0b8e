<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.SystemSettings" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/ServerSettingsControl.ascx" TagName="ServerSettingsControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ServerSettingsControl ID="ServerSettingsControl1" runat="server" />
</asp:Content>
