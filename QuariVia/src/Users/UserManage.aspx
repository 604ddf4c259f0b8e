<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.UserManage" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/UserListControl.ascx" TagName="UserListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UserListControl ID="UserListControl1" runat="server" />
</asp:Content>
