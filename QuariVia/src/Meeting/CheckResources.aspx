<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.CheckResources" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/CheckAttendeesCountControl.ascx" TagName="CheckAttendeesCountControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:CheckAttendeesCountControl ID="CheckAttendeesCountControl1" runat="server" />
</asp:Content>
