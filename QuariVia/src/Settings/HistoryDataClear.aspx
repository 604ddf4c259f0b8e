<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Settings.HistoryDataClear" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/HistoryDataClearControl.ascx" TagName="HistoryDataClearControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:HistoryDataClearControl ID="HistoryDataClearControl1" runat="server" />
</asp:Content>
