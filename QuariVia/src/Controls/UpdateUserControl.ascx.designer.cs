namespace QuariVia.Controls
{
    public partial class UpdateUserControl
    {
        protected global::System.Web.UI.WebControls.Label lblUserManage;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblUpdateUser;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.Label lblTrueName;
        protected global::System.Web.UI.WebControls.TextBox txtTrueName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTrueName;
        protected global::System.Web.UI.WebControls.CustomValidator cvTrueName;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revEmail;
        protected global::System.Web.UI.WebControls.CustomValidator cvEmail;
        protected global::System.Web.UI.WebControls.Label lblTelephone;
        protected global::System.Web.UI.WebControls.TextBox txtTelephone;
        protected global::System.Web.UI.WebControls.Label lblMobile;
        protected global::System.Web.UI.WebControls.TextBox txtMobile;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        protected global::System.Web.UI.WebControls.Label lblDepartment;
        protected global::System.Web.UI.WebControls.Label lblDepartmentData;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkDepartment_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.HyperLink hlkDepartment;
        protected global::System.Web.UI.WebControls.Label lblPermissions;
        protected global::System.Web.UI.WebControls.CheckBox chkAddMeetingPermissions;
        protected global::System.Web.UI.WebControls.CheckBox chkUseOrganizationAddressBook;
        protected global::System.Web.UI.WebControls.Label lblAmountOfMeetingrooms;
        protected global::System.Web.UI.WebControls.TextBox txtAmountOfMeetingrooms;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender txtAmountOfMeetingrooms_FilteredTextBoxExtender;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAmountOfMeetingrooms;
        protected global::System.Web.UI.WebControls.Label lblAmountOfAttendee;
        protected global::System.Web.UI.WebControls.TextBox txtAmountOfAttendee;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender txtAmountOfAttendee_FilteredTextBoxExtender;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAmountOfAttendee;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.Panel panelDepartment;
        protected global::System.Web.UI.WebControls.Panel panelDepartmentTitle;
        protected global::System.Web.UI.WebControls.Label lblSelectDepartment;
        protected global::System.Web.UI.WebControls.ImageButton ibtShut;
        protected global::System.Web.UI.WebControls.TreeView tvDepartment;
    }
}
