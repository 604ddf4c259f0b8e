namespace QuariVia.Settings
{
    public partial class HistoryDataClear
    {
        protected global::QuariVia.Controls.HistoryDataClearControl HistoryDataClearControl1;
    }
}
