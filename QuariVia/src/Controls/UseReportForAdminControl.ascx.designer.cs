namespace QuariVia.Controls
{
    public partial class UseReportForAdminControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblUseReport;
        protected global::System.Web.UI.WebControls.Table tblMyReport;
        protected global::System.Web.UI.WebControls.Button btnSettingStatTime;
        protected global::System.Web.UI.WebControls.Button btnExcel;
    }
}
