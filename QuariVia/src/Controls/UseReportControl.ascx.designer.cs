namespace QuariVia.Controls
{
    public partial class UseReportControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblUseReport;

        protected global::System.Web.UI.WebControls.Table tblMyReport;

        protected global::System.Web.UI.WebControls.Button btnExcel;

        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
