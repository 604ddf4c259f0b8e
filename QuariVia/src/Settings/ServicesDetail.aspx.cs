/*
 * Hosts ServicesDetailControl1 with an empty Page_Load; ServicesManageLogControl's back button
 * redirects here, so this page's address must stay stable.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QuariVia.Controls;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Settings
{
    public class ServicesDetail : System.Web.UI.Page
    {
        protected ServicesDetailControl ServicesDetailControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
