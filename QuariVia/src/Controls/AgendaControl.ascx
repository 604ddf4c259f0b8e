<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AgendaControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<h3><asp:Label ID="lblAgenda" runat="server" /></h3>
<p><asp:Label ID="lblAgendaContent" runat="server" /></p>
<asp:Button ID="btnEdit" runat="server" />
<cc1:ModalPopupExtender ID="btnEdit_ModalPopupExtender" runat="server" TargetControlID="btnEdit" PopupControlID="panelEditAgenda" PopupDragHandleControlID="panelEditAgendaTitle" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="panelEditAgenda" runat="server" style="display:none">
<asp:Panel ID="panelEditAgendaTitle" runat="server"><asp:Label ID="lblEditAgenda" runat="server" />
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate><asp:ImageButton ID="ibtShut" runat="server" ImageUrl="~/images/close.gif" OnClick="ibtShut_Click" /></ContentTemplate>
<Triggers><asp:PostBackTrigger ControlID="ibtShut" /></Triggers>
</asp:UpdatePanel></asp:Panel>
<iframe src="<%= iframeUrl %>" width="500" height="300" frameborder="0"></iframe>
</asp:Panel>
