<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingFiles" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingFilesControl.ascx" TagName="MeetingFilesControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingFilesControl ID="MeetingFilesControl1" runat="server" />
</asp:Content>
