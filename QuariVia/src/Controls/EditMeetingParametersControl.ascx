<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.EditMeetingParametersControl" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<table>
<tr><td><asp:Label ID="lblNetBand" runat="server" /></td>
<td><asp:DropDownList ID="drpNetBand" runat="server"><asp:ListItem Value="56">56K</asp:ListItem><asp:ListItem Value="128">128K</asp:ListItem><asp:ListItem Value="256">256K</asp:ListItem><asp:ListItem Value="384">384K</asp:ListItem><asp:ListItem Value="512">512K</asp:ListItem><asp:ListItem Value="768">768K</asp:ListItem><asp:ListItem Value="1024">1024K</asp:ListItem><asp:ListItem Value="1536">1536K</asp:ListItem><asp:ListItem Value="2048">2048K</asp:ListItem></asp:DropDownList></td></tr>
<tr><td><asp:Label ID="lblVideoType" runat="server" /></td><td><asp:DropDownList ID="drpVideoType" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblVideoCount" runat="server" /></td>
<td><asp:DropDownList ID="drpVideoCount" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem></asp:DropDownList></td></tr>
<tr><td><asp:Label ID="lblLayout" runat="server" /></td><td><asp:RadioButtonList ID="rblLayout" runat="server" RepeatDirection="Horizontal" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
<asp:Label ID="lblHintTop" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
