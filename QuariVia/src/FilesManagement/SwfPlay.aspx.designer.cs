namespace QuariVia.FilesManagement
{
    public partial class SwfPlay
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.WebControls.Label lbl_Title;

        protected global::System.Web.UI.WebControls.Button cmd_Back;
    }
}
