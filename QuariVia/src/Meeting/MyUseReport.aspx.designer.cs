namespace QuariVia.Meeting
{
    public partial class MyUseReport
    {
        protected global::QuariVia.Controls.UseReportControl UseReportControl1;
    }
}
