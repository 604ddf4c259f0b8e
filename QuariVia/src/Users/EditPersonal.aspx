<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.EditPersonal" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/EditPersonalInfoControl.ascx" TagName="EditPersonalInfoControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:EditPersonalInfoControl ID="EditPersonalInfoControl1" runat="server" />
</asp:Content>
