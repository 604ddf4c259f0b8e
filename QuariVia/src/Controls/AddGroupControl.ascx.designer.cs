namespace QuariVia.Controls
{
    public partial class AddGroupControl
    {
        protected global::System.Web.UI.WebControls.Label lblAddressBook;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblNewGroup;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.CustomValidator cvName;
        protected global::System.Web.UI.WebControls.Label lblNotes;
        protected global::System.Web.UI.WebControls.TextBox txtNotes;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.TextBox txtContactName;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtContactName_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button btnQuery;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvContactName;
        protected global::System.Web.UI.WebControls.ListView lvContactList;
        protected global::System.Web.UI.WebControls.Button btnSelectAll;
        protected global::System.Web.UI.WebControls.Button btnClearAll;
    }
}
