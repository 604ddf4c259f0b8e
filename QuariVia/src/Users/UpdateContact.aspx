<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.UpdateContact" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/UpdateContactControl.ascx" TagName="UpdateContactControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UpdateContactControl ID="UpdateContactControl1" runat="server" />
</asp:Content>
