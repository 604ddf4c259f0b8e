namespace QuariVia.Controls
{
    public partial class GroupListControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblAddressBook;
        protected global::System.Web.UI.WebControls.Label lblView;
        protected global::System.Web.UI.WebControls.DropDownList drpViewCategories;
        protected global::System.Web.UI.WebControls.TextBox txtGroupName;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtGroupName_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button btnQuery;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvGroupName;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.ListView lvGroupList;
        protected global::System.Web.UI.WebControls.Button btnAddGroup;
        protected global::System.Web.UI.WebControls.Button btnEdit;
        protected global::System.Web.UI.WebControls.Button btnSelectAll;
        protected global::System.Web.UI.WebControls.Button btnClearAll;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
