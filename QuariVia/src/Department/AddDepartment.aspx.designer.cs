namespace QuariVia.Department
{
    public partial class AddDepartment
    {
        protected global::QuariVia.Controls.AddDepartmentControl AddDepartmentControl1;
    }
}
