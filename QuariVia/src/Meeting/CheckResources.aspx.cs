/*
 * Page shell holding one CheckAttendeesCountControl; its Page_Load is empty, so the page's work is
 * done by that control and its markup.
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
    public class CheckResources : System.Web.UI.Page
    {
        protected QuariVia.Controls.CheckAttendeesCountControl CheckAttendeesCountControl1;
        protected void Page_Load(Object sender, EventArgs e)
        {

        }
    }
}
