namespace QuariVia.Meeting
{
    public partial class QuickAddMeeting
    {
        protected global::QuariVia.Controls.QuickAddMeetingControl QuickAddMeetingControl1;
    }
}
