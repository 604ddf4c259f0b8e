namespace QuariVia.Controls
{
    public partial class PersonalControl
    {
        protected global::System.Web.UI.WebControls.Label lblPersonal;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.Label lblUserNameData;
        protected global::System.Web.UI.WebControls.Label lblTrueName;
        protected global::System.Web.UI.WebControls.Label lblTrueNameData;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::System.Web.UI.WebControls.Label lblEmailData;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.WebControls.Label lblAddressData;
        protected global::System.Web.UI.WebControls.Label lblTelephone;
        protected global::System.Web.UI.WebControls.Label lblTelephoneData;
        protected global::System.Web.UI.WebControls.Label lblMobile;
        protected global::System.Web.UI.WebControls.Label lblMobileData;
        protected global::System.Web.UI.WebControls.Button btnEdit;
        protected global::System.Web.UI.WebControls.Button btnUpdatePwd;
    }
}
