namespace QuariVia.Settings
{
    public partial class ReplayServerConfiguration
    {
        protected global::QuariVia.Controls.ReplayServerConfigControl ReplayServerConfigControl1;
    }
}
