<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Default" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/MeetingListControl.ascx" TagName="MeetingListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:MeetingListControl ID="MeetingListControl1" runat="server" />
</asp:Content>
