<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.ShowInfo" MasterPageFile="~/EnterMeeting.Master" %>
<%@ Register Src="~/Controls/MeetingInfoControl.ascx" TagName="MeetingInfoControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingInfoControl ID="MeetingInfoControl1" runat="server" />
</asp:Content>
