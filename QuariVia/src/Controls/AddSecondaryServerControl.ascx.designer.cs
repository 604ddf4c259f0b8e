namespace QuariVia.Controls
{
    public partial class AddSecondaryServerControl
    {
        protected global::System.Web.UI.WebControls.Label lblSecondaryServerName;
        protected global::System.Web.UI.WebControls.TextBox txtSecondaryServerName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvSecondaryServerName;
        protected global::System.Web.UI.WebControls.CustomValidator cvSecondaryServerNameForAdd;
        protected global::System.Web.UI.WebControls.Button btnAddSecondaryServer;
    }
}
