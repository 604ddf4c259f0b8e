<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.AboveLimited" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/LimitedAmountControl.ascx" TagName="LimitedAmountControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:LimitedAmountControl ID="LimitedAmountControl1" runat="server" />
</asp:Content>
