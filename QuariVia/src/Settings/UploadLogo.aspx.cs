/*
 * Hosts UploadLogoControl1 in a form with a server-side head; Page_Load is empty, so the page
 * class has no logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace QuariVia.Settings
{
    public class UploadLogo : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected QuariVia.Controls.UploadLogoControl UploadLogoControl1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
