/*
 * Page that only hosts InProgressMeetingsControl1; its Page_Load is empty, so the code-behind adds
 * nothing to that control's behavior.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QuariVia.Controls;

namespace QuariVia.Meeting
{
    public class InProgressMeetings : System.Web.UI.Page
    {
        protected InProgressMeetingsControl InProgressMeetingsControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
