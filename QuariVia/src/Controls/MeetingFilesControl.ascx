<%@ Control Language="C#" AutoEventWireup="true" Inherits="QuariVia.Controls.MeetingFilesControl" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
<ContentTemplate>
<asp:Label ID="lblMeetingFiles" runat="server" />
<asp:ListView ID="lvFilesList" runat="server" OnPagePropertiesChanging="lvFilesList_PagePropertiesChanging">
<LayoutTemplate>
<table>
<tr><th><%= select %></th><th><%= fileName %></th><th><%= fileLength %></th><th><%= uploadTime %></th></tr>
<tbody id="itemPlaceholderContainer" runat="server"><tr id="itemPlaceholder" runat="server"></tr></tbody>
</table>
</LayoutTemplate>
<ItemTemplate>
<tr><td><asp:CheckBox ID="CheckBoxSelectAllItems" runat="server" /></td><td><%# Eval("FileName") %></td><td><%# Eval("FileLength") %></td><td><%# Eval("UploadTime") %></td></tr>
</ItemTemplate>
<EmptyDataTemplate><%= noDataReturnedHint %></EmptyDataTemplate>
</asp:ListView>
<asp:DataPager ID="Pager" runat="server" PagedControlID="lvFilesList" PageSize="10">
<Fields><asp:NumericPagerField /></Fields>
</asp:DataPager>
<asp:Label ID="lblHint" runat="server" /><br />
<asp:Button ID="btnUpload" runat="server" />
<cc1:ModalPopupExtender ID="btnUpload_ModalPopupExtender" runat="server" TargetControlID="btnUpload" PopupControlID="panelUploadFile" PopupDragHandleControlID="panelUploadFileTitle" />
<asp:Button ID="btnSelectAll" runat="server" OnClick="btnSelectAll_Click" />
<asp:Button ID="btnClearAll" runat="server" OnClick="btnClearAll_Click" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
</ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="panelUploadFile" runat="server" style="display:none">
<asp:Panel ID="panelUploadFileTitle" runat="server"><asp:Label ID="lblUploadFile" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
<ContentTemplate>
<asp:ImageButton ID="ibtShutUploadFile" runat="server" ImageUrl="~/images/close.gif" OnClick="ibtShutUploadFile_Click" />
<iframe src="<%= iframeUrl %>" width="500" height="300" frameborder="0"></iframe><br />
<asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
</ContentTemplate>
</asp:UpdatePanel>
</asp:Panel>
