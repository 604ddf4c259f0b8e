namespace QuariVia.Replay
{
	public partial class ProgramDetail
	{
		protected global::QuariVia.Controls.ProgramDetailControl ProgramDetailControl1;
	}
}
