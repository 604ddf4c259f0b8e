<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.UpdatePersonalPwd" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/UpdatePwdControl.ascx" TagName="UpdatePwdControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UpdatePwdControl ID="UpdatePwdControl1" runat="server" />
</asp:Content>
