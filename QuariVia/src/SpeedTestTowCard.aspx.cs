/*
 * Offers speed tests against two servers, A and B. Each load reads the lg query value and maps it
 * to a server language. It points the retest link back to this page with the same lg and builds
 * the public speedServerA and speedServerB URLs. LoadParameters joins each server's IP and port
 * from SupervSettingsBLL with the application path. The first load also writes the connect-speed
 * labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QuariVia
{
	public class SpeedTestTowCard : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.WebControls.Label lblServerA;
		protected System.Web.UI.WebControls.Label lblServerB;
		protected System.Web.UI.WebControls.HyperLink hlkReTest;
		protected System.Web.UI.WebControls.Label lblHint;
		
		public string portA;
		public string portB;
		public string pathA;
		public string pathB;
		public string speedServerA;
		public string speedServerB;
		public string language;
        public string cslanguage;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            language = SuperVComponents.Utilities.GetServerLanguage(Request.QueryString["lg"].ToString());
            // The raw lg value is kept for the retest link; language holds the mapped form used
            // for resources and the test URLs.
            cslanguage = Request.QueryString["lg"].ToString();

			this.hlkReTest.Text=SuperVComponents.ResourceManager.GetString("ReTest",language);
            this.hlkReTest.NavigateUrl = "SpeedTestTowCard.aspx?lg=" + cslanguage;
			LoadParameters();
			
			if(!IsPostBack)
			{
				ShowText(language);
			}
		}
		/// <summary>
		/// 获取环境变量－－端口
		/// </summary>
		private void LoadParameters()
		{
			BLL.SupervSettingsBLL systemSetting=new BLL.SupervSettingsBLL();
            portA = ":" + systemSetting.GetServerAPort();
            portB = ":" + systemSetting.GetServerBPort();
            // A root application has ApplicationPath "/", which counts as empty here. Example:
            // port 8080 and app path /QuariVia give ":8080/QuariVia", while a root application
            // gives ":8080".
            if (Request.ApplicationPath.Replace("/", "") == String.Empty)
			{
				pathA=portA;
				pathB=portB;
			}
			else
			{
				pathA=portA+Request.ApplicationPath.ToString();
				pathB=portB+Request.ApplicationPath.ToString();
			}

			this.speedServerA="http://"+systemSetting.GetServerAIP()+pathA+"/testspeed.aspx?lg="+language;
			this.speedServerB="http://"+systemSetting.GetServerBIP()+pathB+"/testspeed.aspx?lg="+language;;
		}

		private void ShowText(string userlanguage)
		{
			// Reads both IPs again through a new SupervSettingsBLL instead of reusing the values
			// from LoadParameters.
			BLL.SupervSettingsBLL systemSetting=new BLL.SupervSettingsBLL();
			string ipA=systemSetting.GetServerAIP();
			string ipB=systemSetting.GetServerBIP();
			this.lblServerA.Text=SuperVComponents.ResourceManager.GetString("Connect",userlanguage)+ipA+SuperVComponents.ResourceManager.GetString("Speed",userlanguage);
			this.lblServerB.Text=SuperVComponents.ResourceManager.GetString("Connect",userlanguage)+ipB+SuperVComponents.ResourceManager.GetString("Speed",userlanguage);
			this.lblHint.Text=SuperVComponents.ResourceManager.GetString("ReTestInterval",userlanguage);
		}
	}
}
