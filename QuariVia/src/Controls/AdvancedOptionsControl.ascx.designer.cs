namespace QuariVia.Controls
{
    public partial class AdvancedOptionsControl
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.CheckBox chkLongTimeMeetingRoom;
        protected global::System.Web.UI.WebControls.Panel panelLongTimeMeetingRoom;
        protected global::System.Web.UI.WebControls.Label lblMeetingContinue;
        protected global::System.Web.UI.WebControls.Label lblMeetingRoomUntil;
        protected global::System.Web.UI.WebControls.DropDownList ddlYearMeetingUntil;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonthMeetingUntil;
        protected global::System.Web.UI.WebControls.DropDownList ddlDayMeetingUntil;
        protected global::System.Web.UI.WebControls.CheckBox chkPeriodic;
        protected global::System.Web.UI.WebControls.Panel panelPeriodic;
        protected global::System.Web.UI.WebControls.Label lblPeriodic;
        protected global::System.Web.UI.WebControls.DropDownList drpWeek;
        protected global::System.Web.UI.WebControls.CheckBox chkSunday;
        protected global::System.Web.UI.WebControls.CheckBox chkMonday;
        protected global::System.Web.UI.WebControls.CheckBox chkTuesday;
        protected global::System.Web.UI.WebControls.CheckBox chkWednesday;
        protected global::System.Web.UI.WebControls.CheckBox chkThursday;
        protected global::System.Web.UI.WebControls.CheckBox chkFriday;
        protected global::System.Web.UI.WebControls.CheckBox chkSaturday;
        protected global::System.Web.UI.WebControls.Label lblPeriodicContinue;
        protected global::System.Web.UI.WebControls.Label lblUntil;
        protected global::System.Web.UI.WebControls.DropDownList ddlYearUntil;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonthUntil;
        protected global::System.Web.UI.WebControls.DropDownList ddlDayUntil;
        protected global::System.Web.UI.WebControls.Button btnOK;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
