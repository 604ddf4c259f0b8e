namespace QuariVia.Meeting {
    public partial class WelcomeToMeeting {
        protected global::QuariVia.Controls.WelcomeControl WelcomeControl1;
    }
}
