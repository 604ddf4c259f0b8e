<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Help" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/HelpControl.ascx" TagName="HelpControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:HelpControl ID="HelpControl1" runat="server" />
</asp:Content>
