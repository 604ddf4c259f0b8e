<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.Agenda" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/AgendaControl.ascx" TagName="AgendaControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:AgendaControl ID="AgendaControl1" runat="server" />
</asp:Content>
