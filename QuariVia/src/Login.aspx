<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Login" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/UserLoginControl.ascx" TagName="UserLoginControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UserLoginControl ID="UserLoginControl1" runat="server" />
</asp:Content>
