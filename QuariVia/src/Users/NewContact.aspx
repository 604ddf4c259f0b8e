<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.NewContact" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/AddContactControl.ascx" TagName="AddContactControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:AddContactControl ID="AddContactControl1" runat="server" />
</asp:Content>
