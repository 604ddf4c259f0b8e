/*
 * Hosts CurrentUseInfoControl1 as its only declared field; with an empty Page_Load, the page class
 * adds no behavior of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace QuariVia.SysInfo
{
    public class CurrentUseInfo : System.Web.UI.Page
    {
        protected QuariVia.Controls.CurrentUseInfoControl CurrentUseInfoControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
