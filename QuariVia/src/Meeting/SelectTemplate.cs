/*
 * Page that hosts the meeting-template selection control; all behaviour lives in that control, and
 * the page's load handler is empty.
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
    /// 选择模板类
    /// </summary>
    public partial class SelectTemplate : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
