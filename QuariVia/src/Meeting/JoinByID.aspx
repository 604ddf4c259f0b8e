<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.JoinByID" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/JoinByIDControl.ascx" TagName="JoinByIDControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:JoinByIDControl ID="JoinByIDControl1" runat="server" />
</asp:Content>
