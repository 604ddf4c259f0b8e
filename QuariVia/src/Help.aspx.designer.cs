namespace QuariVia
{
	public partial class Help
	{
		protected global::QuariVia.Controls.HelpControl HelpControl1;
	}
}
