namespace QuariVia.Meeting
{
    public partial class TestMeeting
    {
        protected global::QuariVia.Controls.TestControl TestControl1;
    }
}
