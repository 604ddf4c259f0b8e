namespace QuariVia.Settings
{
    public partial class UpdateSecondaryServer
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::QuariVia.Controls.UpdateSecondaryServerControl UpdateSecondaryServerControl1;
    }
}
