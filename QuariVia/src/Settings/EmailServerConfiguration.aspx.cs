/*
 * Page that hosts an EmailServerConfigControl; its Page_Load is empty, so the page adds no logic
 * of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Settings
{
    public class EmailServerConfiguration : System.Web.UI.Page
    {
        protected QuariVia.Controls.EmailServerConfigControl EmailServerConfigControl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
