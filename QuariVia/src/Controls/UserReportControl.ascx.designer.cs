namespace QuariVia.Controls
{
    public partial class UserReportControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblUserReport;

        protected global::System.Web.UI.WebControls.Table tblMyReport;

        protected global::System.Web.UI.WebControls.Button btnExcel;

        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
