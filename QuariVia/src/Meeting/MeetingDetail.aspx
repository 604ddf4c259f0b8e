<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingDetail" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingDetailControl.ascx" TagName="MeetingDetailControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingDetailControl ID="MeetingDetailControl1" runat="server" />
</asp:Content>
