namespace QuariVia.Controls
{
    public partial class UpdateUserPwdControl
    {
        protected global::System.Web.UI.WebControls.Label lblUserManage;

        protected global::System.Web.UI.WebControls.Label lblUpdateUserPwd;

        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.WebControls.TextBox txtName;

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
