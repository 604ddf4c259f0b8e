namespace QuariVia.Controls
{
    public partial class CheckAttendeesCountControl
    {
        protected global::System.Web.UI.WebControls.Label lblMeetingAdd;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.LinkButton lbtEdit;
    }
}
