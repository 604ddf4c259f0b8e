<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.AdminMenuControl" %>
<asp:UpdatePanel ID="upMenu" runat="server">
<ContentTemplate>
<asp:DropDownList ID="drpLanguage" runat="server" AutoPostBack="true" DataSourceID="XmlDataSource1" DataTextField="Name" DataValueField="Value" OnSelectedIndexChanged="drpLanguage_SelectedIndexChanged" />
<asp:XmlDataSource ID="XmlDataSource1" runat="server" DataFile="~/Languages/en-us/languageSetting.xml" XPath="Languages/Language" />
<br /><asp:Button ID="btnBackToMeetingManagement" runat="server" CausesValidation="false" OnClick="btnBackToMeetingManagement_Click" />
<asp:TreeView ID="tvMenu" runat="server" OnSelectedNodeChanged="tvMenu_SelectedNodeChanged" OnUnload="tvMenu_Unload" />
<asp:XmlDataSource ID="xdsMenu" runat="server" />
<asp:Button ID="btnExit" runat="server" CausesValidation="false" OnClick="btnExit_Click" />
</ContentTemplate>
</asp:UpdatePanel>
