namespace QuariVia.Meeting {
    public partial class ShowInfo {
        protected global::QuariVia.Controls.MeetingInfoControl MeetingInfoControl1;
    }
}
