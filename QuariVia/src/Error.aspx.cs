/*
 * Shows a localized internal-error page. On every load, postbacks included, it gets the language
 * from Utilities.InitLanguage and fills both labels from ResourceManager.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SuperVComponents;

namespace QuariVia
{
    public partial class Error : System.Web.UI.Page
    {
        private string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            ShowText(language);
        }

        private void ShowText(string userlanguage)
        {
            lblInternalError.Text = ResourceManager.GetString("InternalError", userlanguage);
            lblSorry.Text = ResourceManager.GetString("Sorry", userlanguage);
        }
    }
}
