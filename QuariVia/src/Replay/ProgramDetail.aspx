<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Replay.ProgramDetail" MasterPageFile="~/MasterPage.master" %>
<%@ Register Src="~/Controls/ProgramDetailControl.ascx" TagName="ProgramDetailControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ProgramDetailControl ID="ProgramDetailControl1" runat="server" />
</asp:Content>
