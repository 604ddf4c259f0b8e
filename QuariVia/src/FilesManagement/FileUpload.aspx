<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.FilesManagement.FileUpload" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<p><asp:FileUpload ID="FileUpload1" runat="server" /> <asp:CheckBox ID="chk_IfCover" runat="server" /></p>
<p><asp:Label ID="lbl_FileType" runat="server" /></p>
<p><asp:Button ID="cmd_FileUpload" runat="server" OnClick="cmd_FileUpload_Click" OnClientClick="document.getElementById('uploading').style.display='';" />
<asp:Button ID="cmd_Back" runat="server" OnClick="cmd_Back_Click" /></p>
<div id="uploading" style="display:none"><asp:Image ID="img_UploadProgress" runat="server" ImageUrl="~/images/uploading.gif" /><asp:Label ID="lbl_Uploading" runat="server" /></div>
<asp:Label ID="lbl_Hint" runat="server" />
</form>
</body>
</html>
