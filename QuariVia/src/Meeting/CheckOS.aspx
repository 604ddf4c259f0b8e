<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.CheckOS" MasterPageFile="~/EnterMeeting.Master" %>
<%@ Register Src="~/Controls/CheckOSControl.ascx" TagName="CheckOSControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:CheckOSControl ID="CheckOSControl1" runat="server" />
</asp:Content>
