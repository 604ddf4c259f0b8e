<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.AgendaEdit" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<h3><asp:Label ID="lblAgendaTitle" runat="server" /></h3>
<asp:TextBox ID="txtAgendaContent" runat="server" TextMode="MultiLine" Rows="10" Columns="50" />
<asp:RequiredFieldValidator ID="rfvAgendaContent" runat="server" ControlToValidate="txtAgendaContent" Display="Dynamic" />
<p><asp:Label ID="lblHint" runat="server" /></p>
<asp:Button ID="btnAgendaAdd" runat="server" OnClick="btnAgendaAdd_Click" />
</form>
</body>
</html>
