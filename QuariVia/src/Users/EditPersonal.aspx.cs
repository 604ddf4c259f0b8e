/*
 * Hosts EditPersonalInfoControl1; the page's own load handler does nothing.
 */
using System;

namespace QuariVia.Users
{
    public partial class EditPersonal : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
