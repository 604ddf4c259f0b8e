namespace QuariVia.Users
{
	public partial class UpdateContact
	{
		protected global::QuariVia.Controls.UpdateContactControl UpdateContactControl1;
	}
}
