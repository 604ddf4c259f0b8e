namespace QuariVia.Users
{
	public partial class PersonalInfo
	{
		protected global::QuariVia.Controls.PersonalControl PersonalControl1;
	}
}
