namespace QuariVia.Meeting
{
    public partial class UserReport
    {
        protected global::QuariVia.Controls.UserReportControl UserReportControl1;
    }
}
