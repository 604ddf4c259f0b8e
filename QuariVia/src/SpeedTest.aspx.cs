/*
 * Sets up a connection speed test against this web server, or redirects to the two-card page when
 * that setting is on. Page_Load needs the "lg" query value on every request. It builds the retest
 * link and the public address of testspeed.aspx from the server variables, and sets the captions
 * on the first request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace QuariVia
{
    public partial class SpeedTest : System.Web.UI.Page
    {
        public string ipAddress;
        public string port;
        public string path;
        public string speedServerA;
        public string language;
        public string cslanguage;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The "lg" value is required. It is mapped to a resource language for the captions and
            // kept raw in cslanguage for the links to other pages.
            language = SuperVComponents.Utilities.GetServerLanguage(Request.QueryString["lg"].ToString());
            cslanguage = Request.QueryString["lg"].ToString();
            #region GetUCT
            BLL.SupervSettingsBLL supervSettingsBLL = new BLL.SupervSettingsBLL();
            if(supervSettingsBLL.GetUseTwoCard())
            {
                // The raw lg value is passed on so the two-card page gets the same input.
                Response.Redirect("SpeedTestTowCard.aspx?lg=" + cslanguage);
            }
            #endregion
            this.hlkReTest.Text = SuperVComponents.ResourceManager.GetString("ReTest", language);
            hlkReTest.NavigateUrl = "SpeedTest.aspx?lg=" + cslanguage + " ";
            LoadParameters();
            if (this.Page.IsPostBack == false)
            {
                ShowText(language);
            }
        }

        private void LoadParameters()
        {
            ipAddress = Request.ServerVariables["SERVER_NAME"];
            port = ":" + Request.ServerVariables["SERVER_PORT"];
            if (Request.ApplicationPath.Replace("/", "") == string.Empty)
            {
                path = port;
            }
            else
            {
                path = port + Request.ApplicationPath.ToString();
            }

            // This URL carries the mapped language rather than the raw lg value.
            speedServerA = "http://" + ipAddress + path + "/testspeed.aspx?lg=" + language;
        }

        private void ShowText(string userlanguage)
        {
            this.lblServerA.Text = SuperVComponents.ResourceManager.GetString("Connect", userlanguage) + Request.ServerVariables["SERVER_NAME"].ToString() + SuperVComponents.ResourceManager.GetString("Speed", userlanguage);
            this.lblHint.Text = SuperVComponents.ResourceManager.GetString("ReTestInterval", userlanguage);
        }
    }
}
