namespace QuariVia.Users
{
    public partial class UpdateUser
    {
        protected global::QuariVia.Controls.UpdateUserControl UpdateUserControl1;
    }
}
