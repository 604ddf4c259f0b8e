<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.TorleTroMeeting.DirectEnterRoom" MasterPageFile="~/SuperVMeeting/Meeting.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
