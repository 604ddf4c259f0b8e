<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.FilesManagement.SwfPlay" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<p><asp:Label ID="lbl_Title" runat="server" /></p>
<embed src="<%= mediaFilePath %>" width="480" height="360" />
<p><asp:Button ID="cmd_Back" runat="server" OnClick="cmd_Back_Click" /></p>
</form>
</body>
</html>
