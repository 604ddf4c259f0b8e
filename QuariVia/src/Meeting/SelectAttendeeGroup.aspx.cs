/*
 * Page shell that declares its form and SelectAttendeeByGroupControl; Page_Load is empty, so the
 * page's behavior comes from that control.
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
    public class SelectAttendeeGroup : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected QuariVia.Controls.SelectAttendeeByGroupControl SelectAttendeeByGroupControl1;
        protected void Page_Load(Object sender, EventArgs e)
        {

        }
    }
}
