<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.JoinByIDControl" %>
<h3><asp:Label ID="lblJoinByID" runat="server" /></h3>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblJoinByIDHint" runat="server" /><br />
<asp:Label ID="lblMeetingID" runat="server" />
<asp:TextBox ID="txtMeetingID" runat="server" />
<asp:RequiredFieldValidator ID="rfvMeetingID" runat="server" ControlToValidate="txtMeetingID" Display="Dynamic" />
<asp:RegularExpressionValidator ID="revMeetingID" runat="server" ControlToValidate="txtMeetingID" Display="Dynamic" ValidationExpression="\d+" />
<asp:CustomValidator ID="cvMeetingID" runat="server" ControlToValidate="txtMeetingID" Display="Dynamic" OnServerValidate="cvMeetingID_ServerValidate" />
<asp:Button ID="btnJoin" runat="server" OnClick="btnJoin_Click" />
</ContentTemplate>
</asp:UpdatePanel>
