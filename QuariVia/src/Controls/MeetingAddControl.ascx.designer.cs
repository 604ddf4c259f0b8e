namespace QuariVia.Controls
{
    public partial class MeetingAddControl
    {
        protected global::System.Web.UI.WebControls.Label lblMeetingAdd;
        protected global::System.Web.UI.WebControls.Label lblMeetingID;
        protected global::System.Web.UI.WebControls.Label lblMeetingIDData;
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
        protected global::System.Web.UI.WebControls.CheckBox chkNonRegistered;
        protected global::System.Web.UI.WebControls.Label lblMeetingParameters;
        protected global::System.Web.UI.WebControls.Label lblNetBand;
        protected global::System.Web.UI.WebControls.DropDownList drpNetBand;
        protected global::System.Web.UI.WebControls.Label lblVideoType;
        protected global::System.Web.UI.WebControls.DropDownList drpVideoType;
        protected global::System.Web.UI.WebControls.Label lblVideoCount;
        protected global::System.Web.UI.WebControls.DropDownList drpVideoCount;
        protected global::System.Web.UI.WebControls.Label lblLayout;
        protected global::System.Web.UI.WebControls.RadioButtonList rblLayout;
        protected global::System.Web.UI.WebControls.Label lblAttendees;
        protected global::System.Web.UI.WebControls.Label lblAttendeesData;
        protected global::System.Web.UI.WebControls.HyperLink hlkAttendee;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkAttendee_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.HyperLink hlkAdvancedOptions;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkAdvancedOptions_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Label lblAdvancedOptionsData;
        protected global::System.Web.UI.WebControls.HyperLink hlkCascadeServers;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkCascadeServers_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Label lblCascadeServersData;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.ImageButton ibtShut;
        protected global::System.Web.UI.WebControls.ImageButton ibtShutAdvancedOptions;
        protected global::System.Web.UI.WebControls.ImageButton ibtShutCascadeServer;
        protected global::System.Web.UI.WebControls.Panel panelAttendees;
        protected global::System.Web.UI.WebControls.Panel panelAdvancedOptions;
        protected global::System.Web.UI.WebControls.Panel panelCascadeServers;
    }
}
