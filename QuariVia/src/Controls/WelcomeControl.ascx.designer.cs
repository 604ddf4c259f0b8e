namespace QuariVia.Controls
{
    public partial class WelcomeControl
    {
        protected global::System.Web.UI.WebControls.Label lblWelcome;
        protected global::System.Web.UI.WebControls.Label lblWelcomeMessage;
        protected global::System.Web.UI.WebControls.LinkButton lbtBack;
    }
}
