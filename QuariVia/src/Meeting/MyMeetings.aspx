<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MyMeetings" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MyMeetingsControl.ascx" TagName="MyMeetingsControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MyMeetingsControl ID="MyMeetingsControl1" runat="server" />
</asp:Content>
