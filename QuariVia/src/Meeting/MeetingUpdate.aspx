<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingUpdate" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingUpdateControl.ascx" TagName="MeetingUpdateControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingUpdateControl ID="MeetingUpdateControl1" runat="server" />
</asp:Content>
