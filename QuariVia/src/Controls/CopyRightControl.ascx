<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.CopyRightControl" %>
<div align="center"><asp:Label ID="lblCopyRight" runat="server" /></div>
