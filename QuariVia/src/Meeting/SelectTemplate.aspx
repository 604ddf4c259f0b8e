<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SelectTemplate" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/SelectMeetingTemplateControl.ascx" TagName="SelectMeetingTemplateControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:SelectMeetingTemplateControl ID="SelectMeetingTemplateControl1" runat="server" />
</asp:Content>
