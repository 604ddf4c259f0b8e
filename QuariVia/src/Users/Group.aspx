<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.Group" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/GroupListControl.ascx" TagName="GroupListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:GroupListControl ID="GroupListControl1" runat="server" />
</asp:Content>
