namespace QuariVia.FilesManagement
{
    public partial class MediaShare
    {
        protected global::System.Web.UI.WebControls.Button cmd_Share;
        protected global::System.Web.UI.WebControls.Button cmd_Back;
    }
}
