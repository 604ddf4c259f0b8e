<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Replay.MeetingReplay" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingReplayListControl.ascx" TagName="MeetingReplayListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingReplayListControl ID="MeetingReplayListControl1" runat="server" />
</asp:Content>
