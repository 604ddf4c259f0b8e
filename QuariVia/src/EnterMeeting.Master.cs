/*
 * A master page that sets the request culture from Utilities.InitLanguage on every load. It then
 * titles the page with the site name from the settings BLL and fills the public host, port, path
 * and version fields that its markup reads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;

namespace QuariVia
{
	public partial class EnterMeeting : System.Web.UI.MasterPage 
    {
        private string language;

        public string host;
        public string port;
        public string path;
        public string ver;
        

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            this.Page.Culture = language;
            this.Page.UICulture = language;
            LoadPageTitle();
            LoadParameters();
        }

        private void LoadPageTitle()
        {
            BLL.SupervSettingsBLL bll = new BLL.SupervSettingsBLL();

            this.Page.Title = bll.GetSiteName();            
        }

        private void LoadParameters()
        {
            host = this.Request.ServerVariables["SERVER_NAME"];

            port = this.Request.ServerVariables["SERVER_PORT"];
            // Removing the slashes leaves nothing only for a root application, so path is then the
            // bare port, such as "8080". Under a virtual directory "/app" it becomes "8080/app".
            if (this.Request.ApplicationPath.Replace("/", "") == "")
            {
                path = port;
             }
            else 
            {
                 path = port + this.Request.ApplicationPath.ToString();
             }

            BLL.SupervSettingsBLL bll = new BLL.SupervSettingsBLL();
            ver = bll.GetWebInstallVersion();
        }
    }
}
