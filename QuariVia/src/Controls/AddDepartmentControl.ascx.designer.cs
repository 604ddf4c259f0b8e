namespace QuariVia.Controls
{
    public partial class AddDepartmentControl
    {
        protected global::System.Web.UI.WebControls.Label lblDepartmentManage;
        protected global::System.Web.UI.WebControls.Label lblNewDepartment;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.CustomValidator cvName;
        protected global::System.Web.UI.WebControls.Label lblNotes;
        protected global::System.Web.UI.WebControls.TextBox txtNotes;
        protected global::System.Web.UI.WebControls.CustomValidator cvNotes;
        protected global::System.Web.UI.WebControls.Label lblHigherDepartment;
        protected global::System.Web.UI.WebControls.Label lblHigherDepartmentData;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkHigherDepartment_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.HyperLink hlkHigherDepartment;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.Panel panelDepartment;
        protected global::System.Web.UI.WebControls.Panel panelDepartmentTitle;
        protected global::System.Web.UI.WebControls.Label lblSelectHigherDepartment;
        protected global::System.Web.UI.WebControls.ImageButton ibtShut;
        protected global::System.Web.UI.WebControls.TreeView tvDepartment;
    }
}
