namespace QuariVia.Meeting
{
    public partial class CheckOS
    {
        protected global::QuariVia.Controls.CheckOSControl CheckOSControl1;
    }
}
