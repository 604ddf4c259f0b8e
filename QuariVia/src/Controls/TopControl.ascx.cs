/*
 * Page header control. On every load it shows the logo and site description from the settings.
 * When the session holds a non-empty user name, it also shows a localized welcome text and the
 * exit link text. The exit link empties the session and sends the user to Default.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;
using BLL;

namespace QuariVia.Controls
{
    public class TopControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Image imgLogo;
        protected Label lblSiteDescription;
        protected Label lblWelcome;
        protected LinkButton lbtExit;
        private string language;
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            LoadSiteInfomation();
            // The welcome and exit texts are set only when a non-empty user name is in the
            // session; otherwise these controls are left untouched.
            if (Session["UserName"] != null && Session["UserName"].ToString() != string.Empty)
            {
                ShowText(language);
            }
        }

        private void LoadSiteInfomation()
        {
            SupervSettingsBLL bll = new SupervSettingsBLL();
            imgLogo.ImageUrl = bll.GetLogo();
            lblSiteDescription.Text = bll.GetSiteDescription();
        }

        private void ShowText(string userlanguage)
        {
            // The user name is appended after the localized greeting, separated by a single space.
            lblWelcome.Text = ResourceManager.GetString("WelcomeUser", userlanguage) + " " + Session["UserName"].ToString();
            lbtExit.Text = ResourceManager.GetString("Exit", userlanguage);
            lbtExit.ToolTip = ResourceManager.GetString("Exit", userlanguage);
        }
        protected void lbtExit_Click(object sender, EventArgs e)
        {
            // Session.Clear removes every session value, including UserName, before the redirect
            // to the start page.
            Session.Clear();
            Response.Redirect("~/Default.aspx");
        }
    }
}
