/*
 * Hosts HistoryDataClearControl1; the page itself does nothing on load.
 */
using System;

namespace QuariVia.Settings
{
    public partial class HistoryDataClear : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
