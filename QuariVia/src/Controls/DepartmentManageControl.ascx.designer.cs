namespace QuariVia.Controls
{
    public partial class DepartmentManageControl
    {
        protected global::System.Web.UI.WebControls.Label lblDepartmentManage;
        protected global::System.Web.UI.WebControls.TreeView tvDepartment;
        protected global::System.Web.UI.WebControls.GridView gvDepartment;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Label lblHint;
    }
}
