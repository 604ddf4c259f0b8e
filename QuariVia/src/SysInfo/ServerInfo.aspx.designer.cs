namespace QuariVia.SysInfo
{
	public partial class ServerInfo
	{
		protected global::QuariVia.Controls.ServerInfoControl ServerInfoControl1;
	}
}
