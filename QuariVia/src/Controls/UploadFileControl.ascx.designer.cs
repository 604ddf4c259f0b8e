namespace QuariVia.Controls
{
    public partial class UploadFileControl
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Label lblFileType;

        protected global::System.Web.UI.WebControls.CheckBox chkIfCover;

        protected global::System.Web.UI.WebControls.FileUpload fuUploadFile;

        protected global::System.Web.UI.WebControls.Button btnUpload;

        protected global::System.Web.UI.WebControls.Label lblHint;

        protected global::System.Web.UI.WebControls.Panel panelUploadProgress;

        protected global::System.Web.UI.WebControls.Image imgUploadProgress;

        protected global::System.Web.UI.WebControls.Label lblUploading;
    }
}
