namespace QuariVia.Settings
{
    public partial class ServicesManageLog
    {
        protected global::QuariVia.Controls.ServicesManageLogControl ServicesManageLogControl1;
    }
}
