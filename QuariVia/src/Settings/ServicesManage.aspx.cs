/*
 * Page that only hosts the services management control; its own Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QuariVia.Settings
{
    public class ServicesManage : System.Web.UI.Page
    {
        protected QuariVia.Controls.ServicesManageControl ServicesManageControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
