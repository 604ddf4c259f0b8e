<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.ForgotPassword" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/ForgotPasswordControl.ascx" TagName="ForgotPasswordControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ForgotPasswordControl ID="ForgotPasswordControl1" runat="server" />
</asp:Content>
