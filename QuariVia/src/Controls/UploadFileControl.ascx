<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UploadFileControl" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lblFileType" runat="server" /><br />
<asp:CheckBox ID="chkIfCover" runat="server" /><br />
<asp:FileUpload ID="fuUploadFile" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" /><br />
<asp:Label ID="lblHint" runat="server" />
<asp:Panel ID="panelUploadProgress" runat="server">
<asp:Image ID="imgUploadProgress" runat="server" ImageUrl="~/images/uploading.gif" />
<asp:Label ID="lblUploading" runat="server" />
</asp:Panel>
