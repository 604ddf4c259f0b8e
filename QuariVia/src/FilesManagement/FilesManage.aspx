<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.FilesManagement.FilesManage" %>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<p>
<asp:LinkButton ID="lbt_Upload" runat="server" OnClick="lbt_Upload_Click" />
<asp:LinkButton ID="lbt_MyFiles" runat="server" OnClick="lbt_MyFiles_Click" />
<asp:Image ID="img_Manage" runat="server" /><asp:LinkButton ID="lbt_ManageFiles" runat="server" OnClick="lbt_ManageFiles_Click" />
</p>
<asp:DataList ID="dl_FilesList" runat="server" OnItemCommand="dl_FilesList_ItemCommand">
<HeaderTemplate>
<asp:Label ID="lbl_FileType" runat="server" /> | <asp:Label ID="lbl_FileName" runat="server" /> | <asp:Label ID="lbl_FileLength" runat="server" /> | <asp:Label ID="lbl_UploadUser" runat="server" /> | <asp:Label ID="lbl_UploadTime" runat="server" /> | <asp:Label ID="lbl_Delete" runat="server" />
</HeaderTemplate>
<ItemTemplate>
<%# Eval("FileType") %> | <span title='<%# Eval("FileName") %>'><%# GetString(Eval("FileName").ToString(), 20) %></span> | <%# Eval("FileLength") %> | <%# Eval("UserName") %> | <%# GetTimeString(Eval("UploadTime").ToString()) %> |
<asp:LinkButton ID="lbt_Delete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("UserName") + "/" + Eval("FileName") %>' />
</ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
