namespace QuariVia.Controls
{
    public partial class AttendeesListControl
    {
        protected global::System.Web.UI.WebControls.Label lblAttendees;
        protected global::System.Web.UI.WebControls.ListView lvAttendees;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
