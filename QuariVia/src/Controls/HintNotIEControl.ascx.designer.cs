namespace QuariVia.Controls
{
    public partial class HintNotIEControl
    {
        protected global::System.Web.UI.WebControls.Label lblHint;
    }
}
