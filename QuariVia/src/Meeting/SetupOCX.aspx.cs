/*
 * Page shell that declares its SetupOcxControl; Page_Load does nothing, so the page's behavior
 * comes from that control.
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
    public class SetupOCX : System.Web.UI.Page
    {
        protected QuariVia.Controls.SetupOcxControl SetupOcxControl1;
        protected void Page_Load(Object sender, EventArgs e)
        {

        }
    }
}
