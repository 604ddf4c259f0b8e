namespace QuariVia.Controls
{
    public partial class AttendeesControl
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnInviteFromAddressBook;
        protected global::System.Web.UI.WebControls.Button btnInviteFromOrg;
        protected global::System.Web.UI.WebControls.Label lblInvitedAttendees;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.ListView lvAttendees;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnSelectAll;
        protected global::System.Web.UI.WebControls.Button btnClearAll;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblNewAttendee;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revEmail;
        protected global::System.Web.UI.WebControls.Label lblTelephone;
        protected global::System.Web.UI.WebControls.TextBox txtTelephone;
        protected global::System.Web.UI.WebControls.CheckBox chkAddToAddressbook;
        protected global::System.Web.UI.WebControls.Button btnAddAttendee;
        protected global::System.Web.UI.WebControls.Label lblHint;
    }
}
