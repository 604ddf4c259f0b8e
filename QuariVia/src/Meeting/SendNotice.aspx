<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SendNotice" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingNoticeControl.ascx" TagName="MeetingNoticeControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingNoticeControl ID="MeetingNoticeControl1" runat="server" />
</asp:Content>
