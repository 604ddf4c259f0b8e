namespace QuariVia.Controls
{
    public partial class QuickAddMeetingControl
    {
        protected global::System.Web.UI.WebControls.Label lblMeetingAdd;
        protected global::System.Web.UI.WebControls.Label lblMeetingTheme;
        protected global::System.Web.UI.WebControls.TextBox txtMeetingTheme;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMeetingTheme;
        protected global::System.Web.UI.WebControls.Label lblBeginTime;
        protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
        protected global::AjaxControlToolkit.CalendarExtender txtBeginDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.DropDownList drpBeginHour;
        protected global::System.Web.UI.WebControls.DropDownList drpBeginMinute;
        protected global::System.Web.UI.WebControls.Label lblContinueTime;
        protected global::System.Web.UI.WebControls.DropDownList drpContinueHour;
        protected global::System.Web.UI.WebControls.DropDownList drpContinueMinute;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCount;
        protected global::System.Web.UI.WebControls.TextBox txtAttendeeCount;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender txtAttendeeCount_FilteredTextBoxExtender;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAttendeeCount;
        protected global::System.Web.UI.WebControls.Label lblChairmanPwd;
        protected global::System.Web.UI.WebControls.TextBox txtChairmanPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvChairmanPwd;
        protected global::System.Web.UI.WebControls.Label lblMeetingPwd;
        protected global::System.Web.UI.WebControls.TextBox txtMeetingPwd;
        protected global::System.Web.UI.WebControls.Label lblVisitorPwd;
        protected global::System.Web.UI.WebControls.TextBox txtVisitorPwd;
        protected global::System.Web.UI.WebControls.Label lblMeetingProperty;
        protected global::System.Web.UI.WebControls.CheckBox chkNeedPwd;
        protected global::System.Web.UI.WebControls.RadioButtonList rblOpen;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHint;
    }
}
