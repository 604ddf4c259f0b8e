/*
 * Shows administrators a read-only status view of the machine serving the request. Page_Load turns
 * away anyone without a non-empty UserName and a UserType of "0". On the first request, ShowText
 * fills the captions and LoadData fills the value labels. LoadData takes the node name from
 * NodesettingBLL and the host's own address from DNS, then asks one CheckServicesState instance to
 * check the MCU at that address and to report four services by name. The two buttons only redirect
 * to sibling pages.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// Read-only status of the local server: its name, first IPv4 address, the MCU check result and
    /// the state of four named services.
    /// </summary>
    public class ServicesDetailControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Culture name from Utilities.InitLanguage, set on every request before any resource
        /// lookup reads it.
        /// </summary>
        private string language;
        protected Label lblServicesManage;
        protected Label lblServerName;
        protected Label lblServerNameData;
        protected Label lblServerIP;
        protected Label lblServerIPData;
        protected Label lblPortState;
        protected Label lblPortStateData;
        protected Label lblMCUState;
        protected Label lblMCUStateData;
        protected Label lblIMState;
        protected Label lblIMStateData;
        protected Label lblDataShareState;
        protected Label lblDataShareStateData;
        protected Label lblDataShare2State;
        protected Label lblDataShare2StateData;
        protected Button btnShowLog;
        protected Button btnBack;
        protected void Page_Load(object sender, EventArgs e)
        {

            // Only a signed-in user whose UserType is "0" may see this page; Response.Redirect
            // ends the request, so nothing below runs for anyone else.
            if (Session["UserName"] == null ||
                Session["UserName"].ToString().Trim() == String.Empty ||
                Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            // Captions and values are set only on the first request; labels keep their text
            // through view state on postbacks, so the button clicks do not query the services
            // again.
            if (!Page.IsPostBack)
            {
                ShowText(language);
                LoadData();
            }
        }

        /// <summary>
        /// Looks up each caption under a fixed resource key for the given culture.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            lblServicesManage.Text = SuperVComponents.ResourceManager.GetString("ServiceDetail", userlanguage);
            lblServerName.Text = SuperVComponents.ResourceManager.GetString("ServerName", language);
            lblServerIP.Text = SuperVComponents.ResourceManager.GetString("ServerIP", language);
            lblPortState.Text = SuperVComponents.ResourceManager.GetString("ServerState", userlanguage);
            lblMCUState.Text = SuperVComponents.ResourceManager.GetString("McuState", userlanguage);
            lblIMState.Text = SuperVComponents.ResourceManager.GetString("ImState", userlanguage);
            lblDataShareState.Text = SuperVComponents.ResourceManager.GetString("DsState", userlanguage);
            lblDataShare2State.Text = SuperVComponents.ResourceManager.GetString("Ds2State", userlanguage);
            btnBack.Text = SuperVComponents.ResourceManager.GetString("Back", userlanguage);
            btnShowLog.Text = SuperVComponents.ResourceManager.GetString("ShowServicesManageLog", userlanguage);
        }

        private void LoadData()
        {
            String mcuServicesName = "Syroza MCU Service";
            String imServicesName = "Syroza IM Service";
            String dataShareServicesName = "Syroza DataShare Service";
            String dataShareServicesName2 = "Syroza DataShare Service2"; 
            //软件平台部署的四个服务及状态
            String serverIP;
            int mcuState, imState, dsState, dsState2;

            //取得服务器名称
            NodesettingBLL nodesettingBLL = new NodesettingBLL();
            // The server name shown is the Nodename of the stored server setting, not the
            // machine's host name.
            lblServerNameData.Text = nodesettingBLL.GetServerSetting().Nodename;

            //取得服务器IP
            System.Net.IPHostEntry host = new System.Net.IPHostEntry();
            host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            // The first IPv4 address the resolver returns is used; with none, AddressList[0] is
            // used. An empty list throws.
            serverIP = host.AddressList[0].ToString();
            foreach (System.Net.IPAddress address in host.AddressList)
            {
                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    serverIP = address.ToString();
                    break;
                }
            }
            lblServerIPData.Text = serverIP;

            // One checker instance serves the MCU check and all four service lookups; the MCU
            // check gets the address chosen above and the fixed value 10000.
            CheckServicesState checkServicesState = new CheckServicesState();
            //取得MCU服务器状态
            if (checkServicesState.CheckMcuServicesEnabled(serverIP, 10000))
            {
                // A true result shows the ServerEnabled text, anything else ServerDisabled.
                lblPortStateData.Text = SuperVComponents.ResourceManager.GetString("ServerEnabled", language);
            }
            else
            {
                lblPortStateData.Text = SuperVComponents.ResourceManager.GetString("ServerDisabled", language);
            }

            //取得四个服务的具体状态
            mcuState = checkServicesState.GetServicesState(mcuServicesName);
            imState = checkServicesState.GetServicesState(imServicesName);
            dsState = checkServicesState.GetServicesState(dataShareServicesName);
            dsState2 = checkServicesState.GetServicesState(dataShareServicesName2);


            // Each state code maps to one of three captions: Started, Stopped, or NoSetup for any
            // other value the checker returns.
            if (mcuState == (int)CommonConstant.ServiceManagerState.Started)
            {
                lblMCUStateData.Text = SuperVComponents.ResourceManager.GetString("Started", language);
            }
            else if (mcuState == (int)CommonConstant.ServiceManagerState.Stopped)
            {
                lblMCUStateData.Text = SuperVComponents.ResourceManager.GetString("Stopped", language);
            }
            else
            {
                lblMCUStateData.Text = SuperVComponents.ResourceManager.GetString("NoSetup", language);
            }

            if (imState == (int)CommonConstant.ServiceManagerState.Started)
            {
                lblIMStateData.Text = SuperVComponents.ResourceManager.GetString("Started", language);
            }
            else if (imState == (int)CommonConstant.ServiceManagerState.Stopped)
            {
                lblIMStateData.Text = SuperVComponents.ResourceManager.GetString("Stopped", language);
            }
            else
            {
                lblIMStateData.Text = SuperVComponents.ResourceManager.GetString("NoSetup", language);
            }

            if (dsState == (int)CommonConstant.ServiceManagerState.Started)
            {
                lblDataShareStateData.Text = SuperVComponents.ResourceManager.GetString("Started", language);
            }
            else if (dsState == (int)CommonConstant.ServiceManagerState.Stopped)
            {
                lblDataShareStateData.Text = SuperVComponents.ResourceManager.GetString("Stopped", language);
            }
            else
            {
                lblDataShareStateData.Text = SuperVComponents.ResourceManager.GetString("NoSetup", language);
            }

            // Same three-way mapping for the second data-share service, whose lookup is
            // independent of the first.
            if (dsState2 == (int)CommonConstant.ServiceManagerState.Started)
            {
                lblDataShare2StateData.Text = SuperVComponents.ResourceManager.GetString("Started", language);
            }
            else if (dsState2 == (int)CommonConstant.ServiceManagerState.Stopped)
            {
                lblDataShare2StateData.Text = SuperVComponents.ResourceManager.GetString("Stopped", language);
            }
            else
            {
                lblDataShare2StateData.Text = SuperVComponents.ResourceManager.GetString("NoSetup", language);
            }
        }

        /// <summary>
        /// Both buttons leave by redirect, so nothing from this page is carried over.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ServicesManage.aspx");
        }

        protected void btnShowLog_Click(object sender, EventArgs e)
        {
            Response.Redirect("ServicesManageLog.aspx");
        }
    }
}
