<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AdvancedOptionsControl" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:CheckBox ID="chkLongTimeMeetingRoom" runat="server" AutoPostBack="true" OnCheckedChanged="chkLongTimeMeetingRoom_CheckedChanged" />
<asp:Panel ID="panelLongTimeMeetingRoom" runat="server">
<asp:Label ID="lblMeetingContinue" runat="server" />
<asp:Label ID="lblMeetingRoomUntil" runat="server" />
<asp:DropDownList ID="ddlYearMeetingUntil" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlYearMeetingUntil_SelectedIndexChanged"><asp:ListItem>2020</asp:ListItem><asp:ListItem>2021</asp:ListItem><asp:ListItem>2022</asp:ListItem><asp:ListItem>2023</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem><asp:ListItem>2027</asp:ListItem><asp:ListItem>2028</asp:ListItem><asp:ListItem>2029</asp:ListItem><asp:ListItem>2030</asp:ListItem><asp:ListItem>2031</asp:ListItem><asp:ListItem>2032</asp:ListItem><asp:ListItem>2033</asp:ListItem><asp:ListItem>2034</asp:ListItem><asp:ListItem>2035</asp:ListItem><asp:ListItem>2036</asp:ListItem><asp:ListItem>2037</asp:ListItem><asp:ListItem>2038</asp:ListItem><asp:ListItem>2039</asp:ListItem><asp:ListItem>2040</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlMonthMeetingUntil" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMonthMeetingUntil_SelectedIndexChanged"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlDayMeetingUntil" runat="server" />
</asp:Panel>
<asp:CheckBox ID="chkPeriodic" runat="server" AutoPostBack="true" OnCheckedChanged="chkPeriodic_CheckedChanged" />
<asp:Panel ID="panelPeriodic" runat="server">
<asp:Label ID="lblPeriodic" runat="server" />
<asp:DropDownList ID="drpWeek" runat="server" /><br />
<asp:CheckBox ID="chkSunday" runat="server" />
<asp:CheckBox ID="chkMonday" runat="server" />
<asp:CheckBox ID="chkTuesday" runat="server" />
<asp:CheckBox ID="chkWednesday" runat="server" />
<asp:CheckBox ID="chkThursday" runat="server" />
<asp:CheckBox ID="chkFriday" runat="server" />
<asp:CheckBox ID="chkSaturday" runat="server" /><br />
<asp:Label ID="lblPeriodicContinue" runat="server" />
<asp:Label ID="lblUntil" runat="server" />
<asp:DropDownList ID="ddlYearUntil" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlYearUntil_SelectedIndexChanged"><asp:ListItem>2020</asp:ListItem><asp:ListItem>2021</asp:ListItem><asp:ListItem>2022</asp:ListItem><asp:ListItem>2023</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem><asp:ListItem>2027</asp:ListItem><asp:ListItem>2028</asp:ListItem><asp:ListItem>2029</asp:ListItem><asp:ListItem>2030</asp:ListItem><asp:ListItem>2031</asp:ListItem><asp:ListItem>2032</asp:ListItem><asp:ListItem>2033</asp:ListItem><asp:ListItem>2034</asp:ListItem><asp:ListItem>2035</asp:ListItem><asp:ListItem>2036</asp:ListItem><asp:ListItem>2037</asp:ListItem><asp:ListItem>2038</asp:ListItem><asp:ListItem>2039</asp:ListItem><asp:ListItem>2040</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlMonthUntil" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMonthUntil_SelectedIndexChanged"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlDayUntil" runat="server" />
</asp:Panel>
<asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
</ContentTemplate>
</asp:UpdatePanel>
