<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.AttendeesList" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/AttendeesListControl.ascx" TagName="AttendeesListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:AttendeesListControl ID="AttendeesListControl1" runat="server" />
</asp:Content>
