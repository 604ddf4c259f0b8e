<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingAdd" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingAddControl.ascx" TagName="MeetingAddControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingAddControl ID="MeetingAddControl1" runat="server" />
</asp:Content>
