namespace QuariVia.Meeting
{
	public partial class AboveLimited
	{
		protected global::QuariVia.Controls.LimitedAmountControl LimitedAmountControl1;
	}
}
