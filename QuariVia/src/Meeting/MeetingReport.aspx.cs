/*
 * Container page for MeetingReportControl1, and since its Page_Load is empty the report behavior
 * lives entirely in that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QuariVia.Meeting
{
    public partial class MeetingReport : System.Web.UI.Page
    {
        protected QuariVia.Controls.MeetingReportControl MeetingReportControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
