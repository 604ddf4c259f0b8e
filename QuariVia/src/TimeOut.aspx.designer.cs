namespace QuariVia
{
	public partial class TimeOut
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.Label lblTimeOut;
	}
}
