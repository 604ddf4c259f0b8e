/*
 * On every load, sets the page culture and UI culture to the language from Utilities.InitLanguage.
 * It then sets the page title to the site name from SupervSettingsBLL.
 */
using System;
using SuperVComponents;
using BLL;

namespace QuariVia
{
    public partial class MasterPage : System.Web.UI.MasterPage
    {
        private string language;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            language = Utilities.InitLanguage();

            this.Page.Culture = language;
            this.Page.UICulture = language;

            LoadPageTitle();
        }

        private void LoadPageTitle()
        {
            SupervSettingsBLL supervSettingsBll = new SupervSettingsBLL();
            this.Page.Title = supervSettingsBll.GetSiteName();
        }
    }
}
