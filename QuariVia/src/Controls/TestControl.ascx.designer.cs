namespace QuariVia.Controls
{
    public partial class TestControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblTestMeetingRoom;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.Panel panelTestRoom;
        protected global::System.Web.UI.WebControls.Label lblTestRoomState;
        protected global::System.Web.UI.WebControls.Button btnEnterTestRoom;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
    }
}
