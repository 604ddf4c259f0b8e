namespace QuariVia
{
    public partial class ForgotPassword
    {
        protected global::QuariVia.Controls.ForgotPasswordControl ForgotPasswordControl1;
    }
}
