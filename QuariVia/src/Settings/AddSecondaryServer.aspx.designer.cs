namespace QuariVia.Settings
{
    public partial class AddSecondaryServer
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::QuariVia.Controls.AddSecondaryServerControl AddSecondaryServerControl1;
    }
}
