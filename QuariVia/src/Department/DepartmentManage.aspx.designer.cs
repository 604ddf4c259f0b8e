namespace QuariVia.Department
{
    public partial class DepartmentManage
    {
        protected global::QuariVia.Controls.DepartmentManageControl DepartmentManageControl1;
    }
}
