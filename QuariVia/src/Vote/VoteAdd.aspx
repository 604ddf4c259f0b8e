<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariVia.Vote.VoteAdd" %>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
<h3><asp:Label ID="lbl_AddVote" runat="server" /></h3>
<p><asp:Label ID="lbl_Describe" runat="server" /><asp:TextBox ID="txt_Describe" runat="server" /></p>
<p><asp:Label ID="lbl_Content" runat="server" /> <asp:Label ID="lbl_VoteHint" runat="server" /></p>
<p><asp:Label ID="lbl_ItemA" runat="server" Text="A." /><asp:TextBox ID="txt_Content1" runat="server" /></p>
<p><asp:Label ID="lbl_ItemB" runat="server" Text="B." /><asp:TextBox ID="txt_Content2" runat="server" /></p>
<p><asp:Label ID="lbl_ItemC" runat="server" Text="C." /><asp:TextBox ID="txt_Content3" runat="server" /></p>
<p><asp:Label ID="lbl_ItemD" runat="server" Text="D." /><asp:TextBox ID="txt_Content4" runat="server" /></p>
<p><asp:Label ID="lbl_ItemE" runat="server" Text="E." /><asp:TextBox ID="txt_Content5" runat="server" /> <asp:LinkButton ID="lbt_ItemAdd1" runat="server" /></p>
<p><asp:Label ID="lbl_ItemF" runat="server" Text="F." /><asp:TextBox ID="txt_Content6" runat="server" /> <asp:LinkButton ID="lbt_ItemAdd2" runat="server" /></p>
<p><asp:Label ID="lbl_ItemG" runat="server" Text="G." /><asp:TextBox ID="txt_Content7" runat="server" /> <asp:LinkButton ID="lbt_ItemAdd3" runat="server" /></p>
<p><asp:Label ID="lbl_ItemH" runat="server" Text="H." /><asp:TextBox ID="txt_Content8" runat="server" /> <asp:LinkButton ID="lbt_ItemAdd4" runat="server" /></p>
<p><asp:Label ID="lbl_ItemI" runat="server" Text="I." /><asp:TextBox ID="txt_Content9" runat="server" /> <asp:LinkButton ID="lbt_ItemAdd5" runat="server" /></p>
<p><asp:Label ID="lbl_ItemJ" runat="server" Text="J." /><asp:TextBox ID="txt_Content10" runat="server" /> <asp:LinkButton ID="lbt_ItemAdd6" runat="server" /></p>
<p><asp:Label ID="lbl_Property" runat="server" /></p>
<p><asp:Label ID="lbl_VoteTime" runat="server" /><asp:TextBox ID="txt_Min" runat="server" Columns="4" /><asp:Label ID="lbl_Minute" runat="server" /></p>
<p><asp:Label ID="lbl_AllowMulti" runat="server" /></p>
<asp:RadioButtonList ID="rbl_Multi" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1" />
<asp:ListItem Value="0" Selected="True" />
</asp:RadioButtonList>
<p><asp:Label ID="lbl_Sign" runat="server" /></p>
<asp:RadioButtonList ID="rbl_Sign" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1" />
<asp:ListItem Value="0" Selected="True" />
</asp:RadioButtonList>
<asp:Button ID="cmd_Submit" runat="server" />
</form>
</body>
</html>
