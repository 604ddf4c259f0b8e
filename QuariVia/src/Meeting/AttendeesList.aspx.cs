/*
 * Page shell that declares its AttendeesListControl instance; Page_Load does nothing, so all of
 * this page's behavior comes from that control.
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
    public class AttendeesList : System.Web.UI.Page
    {
        protected QuariVia.Controls.AttendeesListControl AttendeesListControl1;
        protected void Page_Load(Object sender, EventArgs e)
        {

        }
    }
}
