namespace QuariVia.Controls
{
    public partial class SelectAttendeesFromOrganizationStructureControl
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.TextBox txtContactName;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtContactName_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button btnQuery;
        protected global::System.Web.UI.WebControls.TreeView tvDepartment;
        protected global::System.Web.UI.WebControls.ListView lvContactList;
        protected global::System.Web.UI.WebControls.Button btnAddContact;
        protected global::System.Web.UI.WebControls.Button btnSelectAll;
        protected global::System.Web.UI.WebControls.Button btnClearAll;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
