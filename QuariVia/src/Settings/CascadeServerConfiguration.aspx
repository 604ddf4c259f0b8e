<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.CascadeServerConfiguration" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/CascadeServerConfigControl.ascx" TagName="CascadeServerConfigControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:CascadeServerConfigControl ID="CascadeServerConfigControl1" runat="server" />
</asp:Content>
