/*
 * Page that hosts the agenda user control, which reads the meeting from the query string; its own
 * Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using QuariVia.Controls;

namespace QuariVia.Meeting
{
    /// <summary>
    /// 会议议程页对应的类
    /// </summary>
    public partial class Agenda : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
