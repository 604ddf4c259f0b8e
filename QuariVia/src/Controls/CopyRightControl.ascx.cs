using System;
using System.Web.UI;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// The copyright line under every page of the master pages.
    /// </summary>
    public partial class CopyRightControl : System.Web.UI.UserControl
    {
        string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            lblCopyRight.Text = ResourceManager.GetString("CopyRight", language);
        }
    }
}
