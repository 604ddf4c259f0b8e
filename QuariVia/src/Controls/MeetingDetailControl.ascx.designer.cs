namespace QuariVia.Controls
{
    public partial class MeetingDetailControl
    {
        protected global::System.Web.UI.WebControls.Label lblMeetingDetail;
        protected global::System.Web.UI.WebControls.Label lblMeetingID;
        protected global::System.Web.UI.WebControls.Label lblMeetingIDData;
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
        protected global::System.Web.UI.WebControls.Label lblAttendeeCount;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCountData;
        protected global::System.Web.UI.WebControls.Label lblMeetingProperty;
        protected global::System.Web.UI.WebControls.Label lblMeetingPropertyData;
        protected global::System.Web.UI.WebControls.Label lblMeetingParameters;
        protected global::System.Web.UI.WebControls.Label lblNetBand;
        protected global::System.Web.UI.WebControls.Label lblVideoType;
        protected global::System.Web.UI.WebControls.Label lblVideoCount;
        protected global::System.Web.UI.WebControls.Button btnEdit;
        protected global::System.Web.UI.WebControls.Button btnAttendees;
        protected global::System.Web.UI.WebControls.Button btnAgenda;
        protected global::System.Web.UI.WebControls.Button btnUploadFiles;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::AjaxControlToolkit.ConfirmButtonExtender btnDelete_ConfirmButtonExtender;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
