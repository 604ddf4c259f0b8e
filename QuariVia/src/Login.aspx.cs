/*
 * Login page with an empty Page_Load; sign-in behavior lives in the hosted UserLoginControl1, so
 * changes to login belong in that control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using Model;
using SuperVComponents;
using QuariVia.Controls;

namespace QuariVia
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class Login : System.Web.UI.Page
    {
        protected UserLoginControl UserLoginControl1;

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
