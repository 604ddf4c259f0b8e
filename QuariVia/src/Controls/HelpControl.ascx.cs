/*
 * Fills the help label and the three help links with localized captions and targets on every
 * request, with no sign-in check.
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

namespace QuariVia.Controls
{
    public class HelpControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label lblHelp;
        protected System.Web.UI.WebControls.HyperLink hlkOnlineHelp;
        protected System.Web.UI.WebControls.HyperLink hlkManual;
        protected System.Web.UI.WebControls.HyperLink hlkQuickStart;

        private string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            ShowText(language);
            LoadUrl(language);
        }

        private void ShowText(string userlanguage)
        {
            lblHelp.Text = ResourceManager.GetString("Support", userlanguage);
            hlkOnlineHelp.Text = ResourceManager.GetString("OnlineHelp", userlanguage);
            hlkManual.Text = ResourceManager.GetString("Manual", userlanguage);
            hlkQuickStart.Text = ResourceManager.GetString("QuickStart", userlanguage);
        }

        /// <summary>
        /// Only the online help link opens in a new window. The manual and quick start links point
        /// under ~/Download/ to a file name taken from resources for the current language, so each
        /// language can serve its own file; a resource value of X gives ~/Download/X.
        /// </summary>
        private void LoadUrl(string language)
        {
            hlkOnlineHelp.NavigateUrl = "~/help/help.htm";
            hlkOnlineHelp.Target = "_blank";
            hlkManual.NavigateUrl = "~/Download/" + ResourceManager.GetString("ManualFileName", language);
            hlkQuickStart.NavigateUrl = "~/Download/" + ResourceManager.GetString("QuickStartFileName", language);
        }
    }
}
