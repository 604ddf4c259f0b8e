/*
 * Container page for ContactListControl1, and since Page_Load is empty the contact list behavior
 * comes entirely from that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;
using Model;
using BLL;

namespace QuariVia.Users
{
    public partial class AddressBook : System.Web.UI.Page
    {
        protected QuariVia.Controls.ContactListControl ContactListControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
