<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingManage" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/MeetingManageControl.ascx" TagName="MeetingManageControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingManageControl ID="MeetingManageControl1" runat="server" />
</asp:Content>
