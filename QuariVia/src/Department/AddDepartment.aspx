<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Department.AddDepartment" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/AddDepartmentControl.ascx" TagName="AddDepartmentControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:AddDepartmentControl ID="AddDepartmentControl1" runat="server" />
</asp:Content>
