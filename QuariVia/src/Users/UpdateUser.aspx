<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.UpdateUser" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/UpdateUserControl.ascx" TagName="UpdateUserControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UpdateUserControl ID="UpdateUserControl1" runat="server" />
</asp:Content>
