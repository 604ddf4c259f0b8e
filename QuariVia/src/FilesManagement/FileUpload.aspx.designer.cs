namespace QuariVia.FilesManagement
{
    public partial class FileUpload
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.CheckBox chk_IfCover;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button cmd_FileUpload;
        protected global::System.Web.UI.WebControls.Button cmd_Back;
        protected global::System.Web.UI.WebControls.Image img_UploadProgress;
        protected global::System.Web.UI.WebControls.Label lbl_Uploading;
        protected global::System.Web.UI.WebControls.Label lbl_Hint;
        protected global::System.Web.UI.WebControls.Label lbl_FileType;
    }
}
