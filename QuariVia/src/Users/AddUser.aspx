<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.AddUser" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/AddUserControl.ascx" TagName="AddUserControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:AddUserControl ID="AddUserControl1" runat="server" />
</asp:Content>
