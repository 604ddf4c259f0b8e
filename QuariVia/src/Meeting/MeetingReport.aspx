<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingReport" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/MeetingReportControl.ascx" TagName="MeetingReportControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingReportControl ID="MeetingReportControl1" runat="server" />
</asp:Content>
