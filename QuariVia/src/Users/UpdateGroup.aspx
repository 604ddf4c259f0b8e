<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.UpdateGroup" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/UpdateGroupControl.ascx" TagName="UpdateGroupControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UpdateGroupControl ID="UpdateGroupControl1" runat="server" />
</asp:Content>
