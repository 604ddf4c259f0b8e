<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AgendaEditControl" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:TextBox ID="txtAgenda" runat="server" TextMode="MultiLine" Rows="12" Columns="60" /><br />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
<asp:Label ID="lblHint" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
