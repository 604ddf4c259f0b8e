<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SelectUserForStat" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/SelectUserForStatControl.ascx" TagName="SelectUserForStatControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:SelectUserForStatControl ID="SelectUserForStatControl1" runat="server" />
</asp:Content>
