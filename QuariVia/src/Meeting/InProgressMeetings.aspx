<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.InProgressMeetings" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/InProgressMeetingsControl.ascx" TagName="InProgressMeetingsControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:InProgressMeetingsControl ID="InProgressMeetingsControl1" runat="server" />
</asp:Content>
