<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.TestMeeting" MasterPageFile="~/EnterMeeting.Master" %>
<%@ Register Src="~/Controls/TestControl.ascx" TagName="TestControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:TestControl ID="TestControl1" runat="server" />
</asp:Content>
