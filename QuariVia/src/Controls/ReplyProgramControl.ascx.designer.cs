namespace QuariVia.Controls
{
    public partial class ReplyProgramControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblMeetingReplay;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtUserName_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button btnQuery;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUserName;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.ListView lvProgramList;
        protected global::System.Web.UI.WebControls.DataPager Pager;
        protected global::System.Web.UI.WebControls.Button btnShowDetail;
        protected global::System.Web.UI.WebControls.Button btnSelectAll;
        protected global::System.Web.UI.WebControls.Button btnClearAll;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::AjaxControlToolkit.ConfirmButtonExtender btnDelete_ConfirmButtonExtender;
        protected global::System.Web.UI.WebControls.Button btnExit;
    }
}
