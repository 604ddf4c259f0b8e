namespace QuariVia.Controls
{
    public partial class MeetingInfoControl
    {
        protected global::System.Web.UI.WebControls.Label lblMeetingInfo;
        protected global::System.Web.UI.WebControls.Label lblMeetingTheme;
        protected global::System.Web.UI.WebControls.Label lblMeetingThemeData;
        protected global::System.Web.UI.WebControls.Label lblContractUser;
        protected global::System.Web.UI.WebControls.Label lblContractUserData;
        protected global::System.Web.UI.WebControls.Label lblState;
        protected global::System.Web.UI.WebControls.Label lblStateData;
        protected global::System.Web.UI.WebControls.Label lblBeginTime;
        protected global::System.Web.UI.WebControls.Label lblBeginTimeData;
        protected global::System.Web.UI.WebControls.Label lblContinue;
        protected global::System.Web.UI.WebControls.Label lblContinueData;
        protected global::System.Web.UI.WebControls.Label lblMeetingID;
        protected global::System.Web.UI.WebControls.Label lblMeetingIDData;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCount;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCountData;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
