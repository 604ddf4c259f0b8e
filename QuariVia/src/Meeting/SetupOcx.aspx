<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.SetupOCX" MasterPageFile="~/EnterMeeting.Master" %>
<%@ Register Src="~/Controls/SetupOcxControl.ascx" TagName="SetupOcxControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:SetupOcxControl ID="SetupOcxControl1" runat="server" />
</asp:Content>
