/*
 * Shows a read-only summary of this server to an administrator: name, IP addresses, version and
 * node level. Page_Load applies the same session check as the other admin controls: a non-blank
 * UserName and UserType "0", otherwise the user is sent to login. On the first load it fills the
 * localized captions and then the values. IPs come from DNS lookup of the host name, the version
 * from SupervSettingsBLL, and the name and level from NodesettingBLL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public class ServerInfoControl : System.Web.UI.UserControl
    {
        protected Label lblSystemInfo;
        protected Label lblServerInfo;
        protected Label lblName;
        protected Label lblServerName;
        protected Label lblIP;
        protected Label lblServerIP;
        protected Label lblVer;
        protected Label lblServerVer;
        protected Label lblCombine;
        protected Label lblServerLever;
        string language;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            if (!this.Page.IsPostBack)
            {
                ShowText(language);
                GetServerInfo();
            }
        }  

        private void GetServerInfo()
        {
            NodesettingBLL NodesettingBLL = new NodesettingBLL();
            Nodesetting model = new Nodesetting();

            IPAddress[] addressList = Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
            // With two or more addresses only the first two are shown, joined by a comma.
            // Otherwise index 0 is read, which throws if the lookup returns no address.
            if (addressList.Length > 1)
            {
                lblServerIP.Text = addressList[0].ToString() + "," + addressList[1].ToString();
            }
            else
            {
                lblServerIP.Text = addressList[0].ToString();
            }

            SupervSettingsBLL versionBll = new SupervSettingsBLL();
            lblServerVer.Text = versionBll.GetServerVersion();

            model = NodesettingBLL.GetServerSetting();

            // When no setting is returned, the name and level labels keep whatever text they
            // already had.
            if (model != null)
            {
                lblServerName.Text = model.Nodename;

                // Maps the level code "0" to OptIndependence, "1" to OptMain, and "2" or "3" to
                // OptLacquer; any other code leaves the level label unchanged.
                if (model.Nodelevel == "0")
                {
                    lblServerLever.Text = ResourceManager.GetString("OptIndependence", language);
                }
                else if (model.Nodelevel == "1")
                {
                    lblServerLever.Text = ResourceManager.GetString("OptMain", language);
                }
                else if (model.Nodelevel == "2" || model.Nodelevel == "3")
                {
                    lblServerLever.Text = ResourceManager.GetString("OptLacquer", language);
                }

            }
        }

        private void ShowText(string userlanguage)
        {
            lblSystemInfo.Text = ResourceManager.GetString("SystemInfo", userlanguage);
            lblServerInfo.Text = ResourceManager.GetString("ServerInfo", userlanguage);
            lblName.Text = ResourceManager.GetString("ServerName", userlanguage);
            lblIP.Text = ResourceManager.GetString("ServerIP", userlanguage);
            lblVer.Text = ResourceManager.GetString("ServerVer", userlanguage);
            lblCombine.Text = ResourceManager.GetString("ServerType", userlanguage);
        }
    }
}
