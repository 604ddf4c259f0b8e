namespace QuariVia
{
    public partial class Default
    {
        protected global::QuariVia.Controls.MeetingListControl MeetingListControl1;
    }
}
