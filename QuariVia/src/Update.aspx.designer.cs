namespace QuariVia
{
    public partial class Update
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
