namespace QuariVia.Users
{
	public partial class UserManage
	{
		protected global::QuariVia.Controls.UserListControl UserListControl1;
	}
}
