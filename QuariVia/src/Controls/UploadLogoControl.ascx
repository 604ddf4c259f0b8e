<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.UploadLogoControl" %>
<asp:Image ID="imgLogo" runat="server" /><br />
<asp:FileUpload ID="fuUploadLogo" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" /><br />
<asp:Label ID="lblHintLogo" runat="server" />
