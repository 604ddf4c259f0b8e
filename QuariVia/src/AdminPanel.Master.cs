/*
 * Master page for the admin area. On every load it reads the language from Utilities.InitLanguage
 * and applies it to the page's culture settings. It then takes the page title from the site name
 * stored in the settings.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;
using BLL;

namespace QuariVia
{
    public class AdminPanel : System.Web.UI.MasterPage
    {
        private string language;
        protected HtmlHead Head1;
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected QuariVia.Controls.TopControl TopControl1;
        protected QuariVia.Controls.AdminMenuControl AdminMenuControl1;
        protected ContentPlaceHolder ContentPlaceHolder1;
        protected QuariVia.Controls.CopyRightControl CopyRightControl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            // Culture and UICulture both take the same language string, so number and date
            // formatting follow it as well as resource lookups.
            this.Page.Culture = language;
            this.Page.UICulture = language;
            LoadPageTitle();
        }

        private void LoadPageTitle()
        {
            SupervSettingsBLL bll = new SupervSettingsBLL();
            this.Page.Title = bll.GetSiteName();
        }
    }
}
