namespace QuariVia.Controls
{
    public partial class UpdatePwdControl
    {
        protected global::System.Web.UI.WebControls.Label lblUpdatePwd;
        protected global::System.Web.UI.WebControls.Label lblOldPwd;
        protected global::System.Web.UI.WebControls.TextBox txtOldPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvOldPwd;
        protected global::System.Web.UI.WebControls.CustomValidator cvOldPwd;
        protected global::System.Web.UI.WebControls.Label lblNewPwd;
        protected global::System.Web.UI.WebControls.TextBox txtNewPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNewPwd;
        protected global::System.Web.UI.WebControls.Label lblReNewPwd;
        protected global::System.Web.UI.WebControls.TextBox txtReNewPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvReNewPwd;
        protected global::System.Web.UI.WebControls.CompareValidator cpvPwd;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHint;
    }
}
