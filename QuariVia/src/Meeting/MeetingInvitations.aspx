<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Meeting.MeetingInvitations" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Panel ID="panelMeetingInvitations" runat="server">
<p><asp:Label ID="lblMeetingInvitationsHint" runat="server" /></p>
<asp:TextBox ID="txtEmail" runat="server" TextMode="MultiLine" Rows="4" Columns="50" />
<asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" />
<p><asp:Button ID="btnSend" runat="server" OnClick="btnSend_Click" /></p>
<asp:Label ID="lblHint" runat="server" />
</asp:Panel>
<asp:Label ID="lblEmailServerHint" runat="server" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:Button ID="btnExit" runat="server" CausesValidation="false" OnClick="btnExit_Click" />
</form>
</body>
</html>
