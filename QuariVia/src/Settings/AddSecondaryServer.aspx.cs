/*
 * Page with no logic of its own; its content is the AddSecondaryServerControl user control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using QuariVia.Controls;

namespace QuariVia.Settings
{
    public partial class AddSecondaryServer : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
