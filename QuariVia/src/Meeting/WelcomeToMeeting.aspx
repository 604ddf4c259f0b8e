<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.WelcomeToMeeting" MasterPageFile="~/EnterMeeting.Master" %>
<%@ Register Src="~/Controls/WelcomeControl.ascx" TagName="WelcomeControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:WelcomeControl ID="WelcomeControl1" runat="server" />
</asp:Content>
