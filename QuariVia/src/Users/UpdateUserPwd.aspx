<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.UpdateUserPwd" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/UpdateUserPwdControl.ascx" TagName="UpdateUserPwdControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UpdateUserPwdControl ID="UpdateUserPwdControl1" runat="server" />
</asp:Content>
