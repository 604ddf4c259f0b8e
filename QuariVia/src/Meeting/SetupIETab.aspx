<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SetupIETab" MasterPageFile="~/EnterMeeting.Master" %>
<%@ Register Src="~/Controls/HintNotIEControl.ascx" TagName="HintNotIEControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:HintNotIEControl ID="HintNotIEControl1" runat="server" />
</asp:Content>
