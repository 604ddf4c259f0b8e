namespace QuariVia.Controls
{
    public partial class MenuControl
    {
        protected global::System.Web.UI.UpdatePanel upMenu;
        protected global::System.Web.UI.WebControls.DropDownList drpLanguage;
        protected global::System.Web.UI.WebControls.XmlDataSource XmlDataSource1;
        protected global::System.Web.UI.WebControls.Button btnAdminPanel;
        protected global::System.Web.UI.WebControls.TreeView tvMenu;
        protected global::System.Web.UI.WebControls.XmlDataSource xdsMenu;
        protected global::System.Web.UI.WebControls.Button btnLogin;
        protected global::System.Web.UI.WebControls.Button btnExit;
    }
}
