/*
 * Page that hosts the server log management control under system settings; its own load handler is
 * empty and adds no behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using QuariVia.Controls;

namespace QuariVia.Settings
{
    /// <summary>
    /// 企业版--系统设置--服务器日志功能类
    /// </summary>
    public partial class ServicesManageLog : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
