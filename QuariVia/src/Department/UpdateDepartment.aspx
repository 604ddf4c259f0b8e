<%@ Page Language="C#" AutoEventWireup="true" Inherits="QuariVia.Department.UpdateDepartment" MasterPageFile="~/AdminPanel.Master" %>
<%@ Register Src="~/Controls/UpdateDepartmentControl.ascx" TagName="UpdateDepartmentControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:UpdateDepartmentControl ID="UpdateDepartmentControl1" runat="server" />
</asp:Content>
