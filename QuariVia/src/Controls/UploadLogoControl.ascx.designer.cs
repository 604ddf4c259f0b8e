namespace QuariVia.Controls
{
    public partial class UploadLogoControl
    {
        protected global::System.Web.UI.WebControls.FileUpload fuUploadLogo;

        protected global::System.Web.UI.WebControls.Button btnUpload;

        protected global::System.Web.UI.WebControls.Label lblHintLogo;

        protected global::System.Web.UI.WebControls.Image imgLogo;
    }
}
