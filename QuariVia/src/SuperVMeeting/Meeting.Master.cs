/*
 * Master page for meeting pages. On each load it sets the page culture from the user's language
 * and uses the configured site name as the title. It also fills public fields with the server
 * host, port, application path and install version.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using BLL;
using SuperVComponents;


namespace QuariVia.SuperVMeeting
{
    /// <summary>
    /// Meeting母板页
    /// </summary>
    public partial class Meeting : System.Web.UI.MasterPage
    {
        string language;        //网页语言版本
        public string host;     //主机名
        public string port;     //端口
        public string path;     //地址
        public string ver;  //安装包的版本
       
        
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            this.Page.Culture = language;   //设置当前页面的文化
            this.Page.UICulture = language; //设置当前页面的UI文化
            LoadPageTitle();
            LoadParameters();
        }


        /// <summary>
        /// 加载页面title
        /// </summary>
        private void LoadPageTitle()
        {
            SupervSettingsBLL bll = new SupervSettingsBLL();
            this.Page.Title = bll.GetSiteName();
        }

        /// <summary>
        /// 加载页面参数（一些硬编码,弹出菜单一般都要调用这些参数）
        /// </summary>
        private void LoadParameters()
        {
            host = Request.ServerVariables["SERVER_NAME"];
            port = Request.ServerVariables["SERVER_PORT"];
            // An application at the site root has the path "/", which becomes empty, so path is
            // just the port, e.g. "80"; under "/meet" it is "80/meet".
            if (Request.ApplicationPath.Replace("/", "") == "")
            {
                path = port;
            }
            else
            {
                path = port + Request.ApplicationPath.ToString();
            }
            SupervSettingsBLL bll = new SupervSettingsBLL();
            ver = bll.GetWebInstallVersion();
        }
    }
}
