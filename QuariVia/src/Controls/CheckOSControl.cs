/*
 * Decides where a meeting visitor goes based on their browser and whether a client component is
 * installed. On load it reads the UI language and the meetingId, sets the label text, and then
 * calls CheckBrowser, which redirects every non-IE browser to SetupIETab.aspx. For IE, CheckClient
 * registers a script that calls WebInstall1.CheckInstall() in the browser. If that call succeeds
 * the browser goes to Welcome.aspx, and if it throws it goes to SetupOcx.aspx. Both URLs carry
 * meetingId and the port from Port() as the net value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Security.Cryptography;
using QuariVia;
using SuperVComponents;
using BLL;

namespace QuariVia.Controls
{
    public class CheckOSControl : System.Web.UI.UserControl
    {
        string language,meetingId;
        protected Label lblCheckSystem;
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            // meetingId must be present in the query string, because a missing key yields null and
            // ToString then throws.
            meetingId = Request.QueryString["meetingId"].ToString();
            lblCheckSystem.Text = ResourceManager.GetString("CheckSystem", language);
            // Order matters here: a single-argument Response.Redirect ends the response, so for
            // non-IE browsers CheckClient is never reached.
            CheckBrowser();
            CheckClient();
        }

        private void CheckClient()
        {
            String checkIE = "<script language=\"javascript\"> \r\n\t\t\t\t\t\t\t    try\r\n\t\t\t\t\t\t\t    {\r\n                                    WebInstall1.CheckInstall();\r\n                                    window.location = '" + ResolveClientUrl("~/Meeting/Welcome.aspx?net=" + Uri.EscapeDataString(Port())) + "&meetingId=" + Uri.EscapeDataString(meetingId) + " ';\r\n\t\t\t\t\t\t\t    }\r\n\t\t\t\t\t\t\t    catch(ex)\r\n\t\t\t\t\t\t\t    { \r\n\t\t\t\t\t\t\t\t    window.location = '" + ResolveClientUrl("~/Meeting/SetupOcx.aspx?net=" + Uri.EscapeDataString(Port())) + "&meetingId=" + Uri.EscapeDataString(meetingId) + " ';\r\n\t\t\t\t\t\t\t    }\r\n\t\t\t\t\t\t </script>";
            // The "Check" key keeps the block from being emitted twice on the same page.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("Check"))
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "Check", checkIE.ToString());

        }

        private string Port()
        {
            string referrer, port;
            int start, end;
            if (Request.UrlReferrer != null)
            {
                referrer = Request.UrlReferrer.ToString();
            }
            else
            {
                SupervSettingsBLL s = new SupervSettingsBLL();
                referrer = s.GetDefaultUrl();
            }

            referrer = referrer.Replace("http://", "").Replace("https://", "");
            if (referrer.IndexOf(":") > 0)
            {
                start = referrer.IndexOf(":");
                end = referrer.IndexOf("/", start);
                if (end < 0)
                    end = referrer.Length;
                port = referrer.Substring(start + 1, end - start - 1);
            }
            else
            {
                port = Request.ServerVariables["SERVER_PORT"];
            }
            return port;
        }

        private void CheckBrowser()
        {
            // The browser name is lowercased before comparing, so only the value "ie" passes;
            // Firefox gets flag=1 and every other browser gets flag=2.
            if (Request.Browser.Browser.ToString().ToLower() != "ie")
            {
                if (Request.Browser.Browser.ToString().ToLower() == "firefox")
                {
                    Response.Redirect("SetupIETab.aspx?flag=1");
                }
                else
                {
                    Response.Redirect("SetupIETab.aspx?flag=2");
                }
            }
        }
    }
}
