<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SetStatTime" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/StatTimeSettingControl.ascx" TagName="StatTimeSettingControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:StatTimeSettingControl ID="StatTimeSettingControl1" runat="server" />
</asp:Content>
