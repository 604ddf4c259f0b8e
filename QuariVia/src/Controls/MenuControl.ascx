<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MenuControl" %>
<asp:UpdatePanel ID="upMenu" runat="server">
<ContentTemplate>
<asp:DropDownList ID="drpLanguage" runat="server" DataSourceID="XmlDataSource1" DataTextField="Name" DataValueField="Value" AutoPostBack="true" OnSelectedIndexChanged="drpLanguage_SelectedIndexChanged" />
<asp:XmlDataSource ID="XmlDataSource1" runat="server" DataFile="~/Languages/en-us/languageSetting.xml" XPath="Languages/Language" />
<asp:Button ID="btnAdminPanel" runat="server" OnClick="btnAdminPanel_Click" />
<asp:TreeView ID="tvMenu" runat="server" OnSelectedNodeChanged="tvMenu_SelectedNodeChanged" OnUnload="tvMenu_Unload" />
<asp:XmlDataSource ID="xdsMenu" runat="server" XPath="Menu/Item" />
<asp:Button ID="btnLogin" runat="server" OnClick="btnLogin_Click" />
<asp:Button ID="btnExit" runat="server" OnClick="btnExit_Click" />
</ContentTemplate>
</asp:UpdatePanel>
