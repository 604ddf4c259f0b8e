namespace QuariVia.Meeting
{
	public partial class UpdateAgenda
	{
		protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::QuariVia.Controls.AgendaEditControl AgendaEditControl1;
	}
}
