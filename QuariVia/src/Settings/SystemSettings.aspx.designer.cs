namespace QuariVia.Settings {
    public partial class SystemSettings {
        protected global::QuariVia.Controls.ServerSettingsControl ServerSettingsControl1;
    }
}
