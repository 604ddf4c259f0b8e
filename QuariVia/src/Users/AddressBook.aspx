<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Users.AddressBook" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/ContactListControl.ascx" TagName="ContactListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ContactListControl ID="ContactListControl1" runat="server" />
</asp:Content>
