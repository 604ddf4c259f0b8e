namespace QuariVia
{
    public partial class Error
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblInternalError;

        protected global::System.Web.UI.WebControls.Label lblSorry;
    }
}
