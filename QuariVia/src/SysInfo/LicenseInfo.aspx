<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.SysInfo.LicenseInfo" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/LicenseInfoControl.ascx" TagName="LicenseInfoControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:LicenseInfoControl ID="LicenseInfoControl1" runat="server" />
</asp:Content>
