namespace QuariVia.Meeting
{
    public partial class SelectUserForStat
    {
        protected global::QuariVia.Controls.SelectUserForStatControl SelectUserForStatControl1;
    }
}
