/*
 * Page that only hosts the HintNotIEControl user control; its load handler is empty, so whatever
 * it shows comes from that control.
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
    /// 提示用户打开的时IE浏览器，请设置为标签形式类
    /// </summary>
    public partial class SetupIETab : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
