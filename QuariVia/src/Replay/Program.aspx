<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Replay.Program" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/ReplyProgramControl.ascx" TagName="ReplyProgramControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ReplyProgramControl ID="ReplyProgramControl1" runat="server" />
</asp:Content>
