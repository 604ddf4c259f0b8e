<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.EmailServerConfiguration" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/EmailServerConfigControl.ascx" TagName="EmailServerConfigControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:EmailServerConfigControl ID="EmailServerConfigControl1" runat="server" />
</asp:Content>
