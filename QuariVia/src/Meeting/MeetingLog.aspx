<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingLog" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingLogControl.ascx" TagName="MeetingLogControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingLogControl ID="MeetingLogControl1" runat="server" />
</asp:Content>
