namespace QuariVia.Meeting
{
    public partial class Welcome
    {
        protected global::QuariVia.Controls.EnterRoomControl EnterRoomControl1;
    }
}
