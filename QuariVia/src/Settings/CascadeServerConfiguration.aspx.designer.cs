namespace QuariVia.Settings
{
    public partial class CascadeServerConfiguration
    {
        protected global::QuariVia.Controls.CascadeServerConfigControl CascadeServerConfigControl1;
    }
}
