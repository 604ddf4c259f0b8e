<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.FilesManagement.SwfShare" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<embed src="<%= mediaFilePath %>" width="480" height="360" />
<p><asp:Button ID="cmd_Share" runat="server" OnClick="cmd_Share_Click" /> <asp:Button ID="cmd_Back" runat="server" OnClick="cmd_Back_Click" /></p>
</form>
</body>
</html>
