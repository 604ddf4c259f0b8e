using System;
using System.Web.UI;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// Tells a visitor whose browser is not IE how to enter a meeting. CheckOSControl sends
    /// flag=1 for Firefox and flag=2 for any other browser.
    /// </summary>
    public partial class HintNotIEControl : System.Web.UI.UserControl
    {
        string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            ShowText(language);
        }

        private void ShowText(string userlanguage)
        {
            lblHint.Text = ResourceManager.GetString(Request.QueryString["flag"] == "1" ? "NotIEHintFirefox" : "NotIEHintOther", userlanguage);
        }
    }
}
