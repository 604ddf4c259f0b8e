namespace QuariVia.Controls
{
    public partial class CurrentUseInfoControl
    {
        protected global::System.Web.UI.WebControls.Label lblSystemInfo;
        protected global::System.Web.UI.WebControls.Label lblCurrentUseInfo;
        protected global::System.Web.UI.WebControls.Label lblLiveMeeting;
        protected global::System.Web.UI.WebControls.Label lblLiveMeetingData;
        protected global::System.Web.UI.WebControls.LinkButton lbtDetail;
        protected global::System.Web.UI.WebControls.Label lblAttendeeTotal;
        protected global::System.Web.UI.WebControls.Label lblAttendeeTotalData;
        protected global::System.Web.UI.WebControls.Label lblOnlineTotal;
        protected global::System.Web.UI.WebControls.Label lblOnlineTotalData;
    }
}
