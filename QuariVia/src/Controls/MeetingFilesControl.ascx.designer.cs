namespace QuariVia.Controls {

    public partial class MeetingFilesControl {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblMeetingFiles;
        protected global::System.Web.UI.WebControls.ListView lvFilesList;
        protected global::System.Web.UI.WebControls.DataPager Pager;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.Button btnUpload;
        protected global::AjaxControlToolkit.ModalPopupExtender btnUpload_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Button btnSelectAll;
        protected global::System.Web.UI.WebControls.Button btnClearAll;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Panel panelUploadFile;
        protected global::System.Web.UI.WebControls.Panel panelUploadFileTitle;
        protected global::System.Web.UI.WebControls.Label lblUploadFile;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.ImageButton ibtShutUploadFile;
        protected global::System.Web.UI.WebControls.Button btnOK;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
