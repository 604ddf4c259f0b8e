namespace QuariVia.Replay {
    public partial class MeetingReplay {
        protected global::QuariVia.Controls.MeetingReplayListControl MeetingReplayListControl1;
    }
}
