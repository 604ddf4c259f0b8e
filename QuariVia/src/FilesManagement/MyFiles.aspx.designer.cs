namespace QuariVia.FilesManagement
{
    public partial class MyFiles
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton lbt_Upload;
        protected global::System.Web.UI.WebControls.LinkButton lbt_MyFiles;
        protected global::System.Web.UI.WebControls.Image img_Manage;
        protected global::System.Web.UI.WebControls.LinkButton lbt_ManageFiles;
        protected global::System.Web.UI.WebControls.DataList dl_FilesList;
    }
}
