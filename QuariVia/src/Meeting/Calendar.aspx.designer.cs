namespace QuariVia.Meeting
{
    public partial class Calendar
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Calendar calendarDate;
    }
}
