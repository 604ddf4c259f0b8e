namespace QuariVia.Controls
{
    public partial class EditMeetingTimeControl
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblBeginTime;
        protected global::System.Web.UI.WebControls.TextBox txtBeginDate;
        protected global::AjaxControlToolkit.CalendarExtender txtBeginDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.DropDownList drpBeginHour;
        protected global::System.Web.UI.WebControls.DropDownList drpBeginMinute;
        protected global::System.Web.UI.WebControls.Label lblContinueTime;
        protected global::System.Web.UI.WebControls.DropDownList drpContinueHour;
        protected global::System.Web.UI.WebControls.DropDownList drpContinueMinute;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHintTop;
    }
}
