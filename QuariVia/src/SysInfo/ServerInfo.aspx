<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.SysInfo.ServerInfo" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/ServerInfoControl.ascx" TagName="ServerInfoControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ServerInfoControl ID="ServerInfoControl1" runat="server" />
</asp:Content>
