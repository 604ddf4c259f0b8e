/*
 * Hosts UserReportControl1; the page itself does nothing on load.
 */
using System;

namespace QuariVia.Meeting
{
    public partial class UserReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
