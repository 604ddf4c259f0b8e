/*
 * Shows one localized message about JavaScript and cookies in the language from
 * Utilities.InitLanguage; the page performs no check itself and reads no session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;

namespace QuariVia
{
    /// <summary>
    /// 检查JavaScript及Cookie是否启用
    /// </summary>
    public class JsError : System.Web.UI.Page
    {
        private string language;

        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label lblJavaScriptCookieError;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            ShowText(language);
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the label always follows the current
        /// language.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            lblJavaScriptCookieError.Text = ResourceManager.GetString("JavaScriptCookieError", userlanguage);
        }
    }
}
