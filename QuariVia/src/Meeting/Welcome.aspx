<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.Welcome" MasterPageFile="~/EnterMeeting.Master" %>
<%@ Register Src="~/Controls/EnterRoomControl.ascx" TagName="EnterRoomControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:EnterRoomControl ID="EnterRoomControl1" runat="server" />
</asp:Content>
