namespace QuariVia.Controls
{
    public partial class CopyRightControl
    {
        protected global::System.Web.UI.WebControls.Label lblCopyRight;
    }
}
