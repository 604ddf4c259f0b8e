namespace QuariVia.Controls
{
    public partial class SelectMeetingTemplateControl
    {
        protected global::System.Web.UI.WebControls.Label lblAddByTemplate;

        protected global::System.Web.UI.WebControls.Label lblAddByTemplateHint;

        protected global::System.Web.UI.WebControls.ListView lvTemplatesList;
    }
}
