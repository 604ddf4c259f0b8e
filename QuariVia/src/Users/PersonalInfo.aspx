<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.PersonalInfo" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/PersonalControl.ascx" TagName="PersonalControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:PersonalControl ID="PersonalControl1" runat="server" />
</asp:Content>
