namespace QuariVia.Controls
{
    public partial class MeetingReplayListControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblMeetingReplay;

        protected global::System.Web.UI.WebControls.TextBox txtMeetingName;

        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtMeetingName_TextBoxWatermarkExtender;

        protected global::System.Web.UI.WebControls.Button btnQuery;

        protected global::System.Web.UI.WebControls.Button btnBack;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMeetingName;

        protected global::System.Web.UI.WebControls.ListView lvMeetingReplay;

        protected global::System.Web.UI.WebControls.DataPager Pager;
    }
}
