/*
 * Container page for AddGroupControl1, and its empty Page_Load leaves group creation entirely to
 * that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QuariVia.Users
{
    public partial class NewGroup : System.Web.UI.Page
    {
        protected QuariVia.Controls.AddGroupControl AddGroupControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
