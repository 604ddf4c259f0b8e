namespace QuariVia.Meeting
{
    public partial class MeetingAdd
    {
        protected global::QuariVia.Controls.MeetingAddControl MeetingAddControl1;
    }
}
