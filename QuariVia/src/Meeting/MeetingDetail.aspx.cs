/*
 * Hosts MeetingDetailControl1, and the empty Page_Load leaves all behavior to that control.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace QuariVia.Meeting
{
    public partial class MeetingDetail : System.Web.UI.Page
    {
        protected QuariVia.Controls.MeetingDetailControl MeetingDetailControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
