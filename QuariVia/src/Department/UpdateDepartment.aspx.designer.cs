namespace QuariVia.Department
{
    public partial class UpdateDepartment
    {
        protected global::QuariVia.Controls.UpdateDepartmentControl UpdateDepartmentControl1;
    }
}
