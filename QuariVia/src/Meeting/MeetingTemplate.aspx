<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingTemplate" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingTemplateControl.ascx" TagName="MeetingTemplateControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingTemplateControl ID="MeetingTemplateControl1" runat="server" />
</asp:Content>
