namespace QuariVia
{
    public partial class Phone
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::QuariVia.Controls.PhoneUserLoginControl PhoneUserLoginControl1;
    }
}
