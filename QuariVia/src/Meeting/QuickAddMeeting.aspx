<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.QuickAddMeeting" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/QuickAddMeetingControl.ascx" TagName="QuickAddMeetingControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:QuickAddMeetingControl ID="QuickAddMeetingControl1" runat="server" />
</asp:Content>
