namespace QuariVia.SysInfo {
    public partial class LicenseInfo {
        protected global::QuariVia.Controls.LicenseInfoControl LicenseInfoControl1;
    }
}
