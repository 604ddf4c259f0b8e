/*
 * Sets public fields that the page markup can read: server host, port plus application path, and
 * the WebInstall version from settings. On each tick of timerOneSecond it registers a browser
 * script. That script calls WebInstall1.CheckInstall() and, when it returns false, clicks a link
 * button on the parent page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace QuariVia.Meeting
{
    public partial class CheckActiveXInstall : System.Web.UI.Page
    {
        public string host;
        public string port;
        public string path;
        public string ver;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadParameters();
        }

        private void LoadParameters()
        {
            host = Request.ServerVariables["SERVER_NAME"];
            port = Request.ServerVariables["SERVER_PORT"];
            // At the root application the path is "/", so only the port is used. Under "/app" on
            // port 8080 the value becomes "8080/app".
            if (Request.ApplicationPath.Replace("/", "") == "")
            {
                path = port;
            }
            else
            {
                path = port + Request.ApplicationPath.ToString();
            }

            BLL.SupervSettingsBLL supervSettingsBLL = new BLL.SupervSettingsBLL();
            // The version comes from the settings table through SupervSettingsBLL.
            ver = supervSettingsBLL.GetWebInstallVersion();
        }

        //处理和界面相关的指令，检测WebInstall是否已经安装好了，若未安装好则调用触发器进行安装
        private void CheckActiveXControlInstall()
        {
            string JS = "<script language=\"javascript\"> \r\n" +
                                "var installFlag;\r\n" +
                                "installFlag = WebInstall1.CheckInstall();\r\n" +
                                "if(installFlag == false)\r\n" +
                                "{\r\n" +
                                    "parent.document.all('ctl00_ContentPlaceHolder1_SetupOcxControl1_lbtCheck').click();\r\n" +
                                "}\r\n" +
						     "</script>";

            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("CheckClient"))
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "CheckActiveX", JS.ToString());
        }

        /// <summary>
        /// Each timer tick registers the install check script again.
        /// </summary>
        protected void timerOneSecond_Tick(object sender, EventArgs e)
        {
            CheckActiveXControlInstall();
        }

    }
}
