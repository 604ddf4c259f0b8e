<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Department.DepartmentManage" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/DepartmentManageControl.ascx" TagName="DepartmentManageControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:DepartmentManageControl ID="DepartmentManageControl1" runat="server" />
</asp:Content>
