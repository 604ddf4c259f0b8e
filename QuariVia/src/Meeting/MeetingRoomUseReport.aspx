<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingRoomUseReport" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/MeetingRoomUseReportControl.ascx" TagName="MeetingRoomUseReportControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingRoomUseReportControl ID="MeetingRoomUseReportControl1" runat="server" />
</asp:Content>
