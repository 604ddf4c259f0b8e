/*
 * Lets the page markup check whether the client software is installed. Each load fills the public
 * host, port, path and ver strings from server variables and from the stored web-install version.
 * Every tick of timerOneSecond registers a script that calls WebInstall1.CheckInstall(), and when
 * that returns false the script clicks a back link in the parent document.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;

namespace QuariVia.Meeting
{
    public partial class CheckClientInstall : System.Web.UI.Page 
    {
        //服务器域名
        public string host;
        //端口
        public string port;
        //部署路径
        public string path;
        //客户端版本号
        public string ver;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.Timer timerOneSecond;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadParameters();
        }

        private void LoadParameters()
        {
            //获取域名
            host = Request.ServerVariables["SERVER_NAME"];
            //获取端口
            port = Request.ServerVariables["SERVER_PORT"];

            //默认不含应用程序名时地址拼接
            if (Request.ApplicationPath.Replace("/", "") == "")
            {
                // An application path of "/" becomes empty once the slashes are removed, so path
                // is just the port, for example "8080", while under "/app" it becomes "8080/app".
                path = port;
            }
            else
            {
                path = port + Request.ApplicationPath.ToString();
            }

            //客户端当前版本号
            SupervSettingsBLL bll = new SupervSettingsBLL();
            ver = bll.GetWebInstallVersion();
        }

        private void CheckClientSoftwareInstall()
        {
            // The parent element is found by its generated client ID, so renaming the master
            // page's placeholder or WelcomeControl1 changes that ID and the click no longer finds
            // its target.
            string strq = @"<script language=""javascript""> 
                                var installFlag;
                                installFlag = WebInstall1.CheckInstall();
                                if(installFlag == false)
                                {
                                    parent.document.all('ctl00_ContentPlaceHolder1_WelcomeControl1_lbtBack').click();
                                }
						 </script>";
            if (!Page.ClientScript.IsClientScriptBlockRegistered("CheckClient"))
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "CheckClient", strq.ToString());
        }

        protected void timerOneSecond_Tick(object sender, EventArgs e)
        {
            CheckClientSoftwareInstall();
        }
    }
}
