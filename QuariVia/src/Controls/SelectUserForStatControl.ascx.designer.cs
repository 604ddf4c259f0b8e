namespace QuariVia.Controls
{
    public partial class SelectUserForStatControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblUserReport;

        protected global::System.Web.UI.WebControls.TextBox txtUserName;

        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtUserName_TextBoxWatermarkExtender;

        protected global::System.Web.UI.WebControls.Button btnQuery;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUserName;
    }
}
