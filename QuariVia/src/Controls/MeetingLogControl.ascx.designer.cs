namespace QuariVia.Controls {

    public partial class MeetingLogControl {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblMyReports;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtUserName_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button btnQuery;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUserName;
        protected global::System.Web.UI.WebControls.ListView lvMeetingLog;
        protected global::System.Web.UI.WebControls.DataPager Pager;
        protected global::System.Web.UI.WebControls.Button btnExit;
    }
}
