/*
 * Checks whether the WebInstall client component is installed. Each load fills the public host,
 * port, path and ver fields from the request and from SupervSettingsBLL. On each timerOneSecond
 * tick, a script block is registered that calls WebInstall1.CheckInstall(). If the check reports
 * false, the script clicks the parent document's lbtCheck element.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace QuariVia.SuperVMeeting {
    public partial class CheckActiveXInstall : System.Web.UI.Page {
        public string host;
        public string port;
        public string path;
        public string ver;

        protected void Page_Load(object sender, EventArgs e) {
            LoadParameters();
        }

        /// <summary>
        /// 获取 WebInstall 控件所需参数
        /// </summary>
        private void LoadParameters() {
            host = Request.ServerVariables["SERVER_NAME"];
            port = Request.ServerVariables["SERVER_PORT"];
            // A root application gives a path that is just the port; otherwise the app path is
            // added, e.g. "80/QuariVia".
            if (Request.ApplicationPath.Replace("/", "") == "") {
                path = port;
            }
            else {
                path = port + Request.ApplicationPath.ToString();
            }
            BLL.SupervSettingsBLL systemSettings = new BLL.SupervSettingsBLL();
            ver = systemSettings.GetWebInstallVersion();
        }

        private void CheckActiveXControlInstall() {
            // The script runs in the browser, inside a frame whose parent page holds lbtCheck.
            string script = "<script language=\"javascript\"> \r\n" +
                                "                                var installFlag;\r\n" +
                                "                                installFlag = WebInstall1.CheckInstall();\r\n" +
                                "                                if(installFlag == false)\r\n" +
                                "                                {\r\n" +
                                "                                    parent.document.all('lbtCheck').click();\r\n" +
                                "                                }\r\n" +
                                "\t\t\t\t\t\t </script>";

            if (!ClientScript.IsClientScriptBlockRegistered("CheckClient"))
                ClientScript.RegisterClientScriptBlock(GetType(), "CheckActiveX", script.ToString());
        }

        /// <summary>
        /// Each timer postback runs Page_Load first, so the parameters are rebuilt before this
        /// handler runs.
        /// </summary>
        protected void timerOneSecond_Tick(object sender, EventArgs e)
        {
            CheckActiveXControlInstall();
        }
    }
}
