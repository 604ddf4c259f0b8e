<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.ProgramDetailControl" %>
<h3><asp:Label ID="lblVodProgram" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblRecorder" runat="server" /></td><td><asp:Label ID="lblRecorderData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblStartTime" runat="server" /></td><td><asp:Label ID="lblStartTimeData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblFileLength" runat="server" /></td><td><asp:Label ID="lblFileLengthData" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblNote" runat="server" /></td><td><asp:TextBox ID="txtNote" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Label ID="lblHint" runat="server" />
