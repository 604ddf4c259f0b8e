/*
 * Container page for AddContactControl1, and since Page_Load is empty, adding a contact is handled
 * entirely by that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Users
{
    public partial class NewContact : System.Web.UI.Page
    {
        protected QuariVia.Controls.AddContactControl AddContactControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
