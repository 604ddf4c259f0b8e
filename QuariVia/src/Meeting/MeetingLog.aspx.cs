/*
 * Hosts MeetingLogControl1 with an empty Page_Load, so the control does all the work.
 */
using System;
using System.Web.UI;

namespace QuariVia.Meeting
{
    public partial class MeetingLog : System.Web.UI.Page
    {
        protected QuariVia.Controls.MeetingLogControl MeetingLogControl1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
