namespace QuariVia.Users
{
    public partial class UpdateUserPwd
    {
        protected global::QuariVia.Controls.UpdateUserPwdControl UpdateUserPwdControl1;
    }
}
