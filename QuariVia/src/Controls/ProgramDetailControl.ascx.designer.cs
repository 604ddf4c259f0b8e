namespace QuariVia.Controls
{
    public partial class ProgramDetailControl
    {
        protected global::System.Web.UI.WebControls.Label lblVodProgram;
        protected global::System.Web.UI.WebControls.Label lblRecorder;
        protected global::System.Web.UI.WebControls.Label lblRecorderData;
        protected global::System.Web.UI.WebControls.Label lblStartTime;
        protected global::System.Web.UI.WebControls.Label lblStartTimeData;
        protected global::System.Web.UI.WebControls.Label lblFileLength;
        protected global::System.Web.UI.WebControls.Label lblFileLengthData;
        protected global::System.Web.UI.WebControls.Label lblNote;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Label lblHint;
    }
}
