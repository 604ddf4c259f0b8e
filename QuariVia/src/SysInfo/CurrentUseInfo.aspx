<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.SysInfo.CurrentUseInfo" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/CurrentUseInfoControl.ascx" TagName="CurrentUseInfoControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:CurrentUseInfoControl ID="CurrentUseInfoControl1" runat="server" />
</asp:Content>
