/*
 * Hosts the forgot-password user control; the page itself does nothing on load.
 */
using System;
using System.Web;

using QuariVia.Controls;

namespace QuariVia
{
    /// <summary>
    /// 忘记密码页面
    /// </summary>
    public partial class ForgotPassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
