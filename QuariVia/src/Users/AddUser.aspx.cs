/*
 * Hosts AddUserControl1; the empty Page_Load adds no behavior of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using QuariVia.Controls;

namespace QuariVia.Users
{
    public class AddUser : System.Web.UI.Page
    {
        protected AddUserControl AddUserControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
