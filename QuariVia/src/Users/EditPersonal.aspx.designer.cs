namespace QuariVia.Users
{
    public partial class EditPersonal
    {
        protected global::QuariVia.Controls.EditPersonalInfoControl EditPersonalInfoControl1;
    }
}
