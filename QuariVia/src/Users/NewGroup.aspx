<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.NewGroup" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/AddGroupControl.ascx" TagName="AddGroupControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:AddGroupControl ID="AddGroupControl1" runat="server" />
</asp:Content>
