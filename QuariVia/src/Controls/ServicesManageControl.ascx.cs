/*
 * Admin view that lists the configured server nodes and lets an administrator shut, start or
 * restart the platform services. Page_Load redirects anyone not logged in as UserType "0", fills
 * the caption fields and binds the list on the first request. The public state and caption methods
 * query CheckServicesState afresh on every call. Service commands go through SupervServicesBLL and
 * then show a modal waiting popup; its OK button hides the popup and rebinds the list.
 */
using System;
using System.Net;
using BLL;
using Model;
using SuperVComponents;
using System.Web.UI.WebControls;
using System.Data;

namespace QuariVia.Controls
{
    public partial class ServicesManageControl : System.Web.UI.UserControl
    {
        private string language;
        /// <summary>
        /// Localized captions set by ShowText on every request, postbacks included.
        /// </summary>
        public string serverName;
        public string svrIP;
        public string state;
        public string liveMeeting;
        public string onlineCount;
        public string opt;
        public string noDataReturnedHint;
        public string stateText;
        public string buttonText;
        public string buttonCommand;
        public string restartServices;
        /// <summary>
        /// Set only when a service command shows the popup; otherwise it stays null.
        /// </summary>
        public string iframeWaitingUrl;
        public string lbtReStartServicesConfirmText;
        public string showServicesDetailToolTip;
        public string reStartServicesToolTip;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // A logged-in user whose UserType is not "0" is redirected as well. Redirect ends the
            // response, so nothing below runs for them.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            // Runs outside the IsPostBack check because these fields are plain members that are
            // not kept in view state, and they would be null on a postback.
            ShowText(language);

            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void ShowText(string userlanguage)
        {
            serverName = ResourceManager.GetString("ServerName", userlanguage);
            svrIP = ResourceManager.GetString("ServerIP", userlanguage);
            state = ResourceManager.GetString("ServerState", userlanguage);
            liveMeeting = ResourceManager.GetString("LiveMeeting", userlanguage);
            onlineCount = ResourceManager.GetString("OnlineTotal", userlanguage);
            opt = ResourceManager.GetString("Operate", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForMyMeetings", userlanguage);
            restartServices = ResourceManager.GetString("Restart", userlanguage);
            lblServicesManage.Text = ResourceManager.GetString("ServiceManagement", userlanguage);
            lbtReStartServicesConfirmText = ResourceManager.GetString("ReStartServicesConfirmText", userlanguage);
            showServicesDetailToolTip = ResourceManager.GetString("ShowServicesDetailTip", userlanguage);
            reStartServicesToolTip = ResourceManager.GetString("ReStartServicesToolTip", userlanguage);
        }

        private void LoadData()
        {
            //检查平台管理服务是否开启
            NodesettingBLL myNodesettingBll = new NodesettingBLL();
            lvServicesList.DataSource = myNodesettingBll.GetAll(null, null);
            lvServicesList.DataBind();
            if (!GetManagementServicesState())
            {
                lblHint.Text = ResourceManager.GetString("ManagementServicesHint", language);
            }
        }

        public int GetLiveMeetingCount()
        {
            int iLiveMeetingCount;
            NodesettingBLL nodesettingBLL = new NodesettingBLL();
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            MeetingRoom1BLL meetingRoom1BLL = new MeetingRoom1BLL();

            iLiveMeetingCount = meetingRoomBLL.SumOnlineMeetingsCount();
            // The secondary store's count is added only when a secondary server is configured,
            // e.g. 3 live meetings on the primary plus 2 on the secondary returns 5.
            if (nodesettingBLL.CheckIfSecondaryServer())
            {
                iLiveMeetingCount = iLiveMeetingCount + meetingRoom1BLL.SumOnlineMeetingsCount();
            }
            return iLiveMeetingCount;
        }

        public int GetOnlineAttendeesCount()
        {
            int iOnlineAttendeesCount;
            NodesettingBLL nodesettingBLL = new NodesettingBLL();
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            MeetingRoom1BLL meetingRoom1BLL = new MeetingRoom1BLL();
            iOnlineAttendeesCount = meetingRoomBLL.SumOnlineUsersCount();
            // The attendee total is summed the same way as the live meeting total: primary count
            // plus secondary count when a secondary server exists.
            if (nodesettingBLL.CheckIfSecondaryServer())
            {
                iOnlineAttendeesCount = iOnlineAttendeesCount + meetingRoom1BLL.SumOnlineUsersCount();
            }

            return iOnlineAttendeesCount;
        }

        protected void Services_Command(object sender, CommandEventArgs e)
        {
            SupervServicesBLL myService = new SupervServicesBLL();
            // "Detail" navigates away. Shut, Start and Restart each return from the service call
            // before the popup is shown. Any other command name does nothing.
            switch (e.CommandName.ToString())
            {
                case "Detail":
                    Response.Redirect("~/Settings/ServicesDetail.aspx");
                    break;
                case "Shut":
                    myService.ShutServices();
                    ShowModalPopup();
                    break;
                case "Start":
                    myService.StartServices();
                    ShowModalPopup();
                    break;
                case "Restart":
                    myService.ReStartServices(1);
                    ShowModalPopup();
                    break;
            }
        }

        protected void ShowModalPopup()
        {
            // The URL field is set before Show so that the same response renders it together with
            // the popup.
            iframeWaitingUrl = "Waiting.aspx?flag=1";
            lbtShowModalPopup_ModalPopupExtender.Show();
        }

        public string GetServerIP()
        {
            string ip;
            IPHostEntry myIPHostEntry = new IPHostEntry();
            // Uses the first address DNS returns for the local host name. Which address family
            // comes first depends on the host, and an empty list throws.
            myIPHostEntry = Dns.GetHostEntry(Dns.GetHostName());
            ip = myIPHostEntry.AddressList[0].ToString();
            return ip;
        }

        /// <summary>
        /// Shut is offered only when the MCU port check and the management service check both
        /// succeed; otherwise Start. The text, tooltip, confirm and state methods use the same
        /// test, and each of them runs both checks again.
        /// </summary>
        public string ShowButtonCommand()
        {
            //检查平台管理服务和会议服务是否开启
            if (GetMcuPortState() && GetManagementServicesState())
                return "Shut";
            else
                return "Start";
        }

        public string ShowButtonText()
        {
            if (GetMcuPortState() && GetManagementServicesState())
                return ResourceManager.GetString("Shut", language);
            else
                return ResourceManager.GetString("Start", language);
        }

        public string ShowButtonToolTip()
        {
            if (GetMcuPortState() && GetManagementServicesState())
                return ResourceManager.GetString("ShutServicesToolTip", language);
            else
                return ResourceManager.GetString("StartServicesToolTip", language);
        }

        public string ShowConfirmText()
        {
            if (GetMcuPortState() && GetManagementServicesState())
                return ResourceManager.GetString("ShutServicesConfirmText", language);
            else
                return ResourceManager.GetString("StartServicesConfirmText", language);
        }

        public string ShowState()
        {
            if (GetMcuPortState() && GetManagementServicesState())
                return ResourceManager.GetString("ServerEnabled", language);
            else
                return ResourceManager.GetString("ServerDisabled", language);
        }

        /// <summary>
        /// Restart needs all four meeting services plus the management service. This differs from
        /// the Shut/Start test, which probes the MCU port instead.
        /// </summary>
        public bool GetRestartButtonState()
        {
            //检查平台管理服务和会议服务是否开启
            if (GetMeetingServicesState() && GetManagementServicesState())
                return true;
            else
                return false;
        }

        public bool GetOperationButtonState()
        {
            if (GetManagementServicesState())
                return true;
            else
                return false;
        }

        /// <summary>
        /// The result depends on the address chosen by GetServerIP.
        /// </summary>
        public bool GetMcuPortState()
        {
            string ip = GetServerIP();
            CheckServicesState myCheckServicesState = new CheckServicesState();
            return myCheckServicesState.CheckMcuServicesEnabled(ip, 10000);
        }

        public bool GetManagementServicesState()
        {
            string ServicesName = "SyroZa Management Service";
            CheckServicesState myCheckServicesState = new CheckServicesState();
            // Only state code 1 counts as running; every other code returns false.
            if (myCheckServicesState.GetServicesState(ServicesName) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool GetMeetingServicesState()
        {
            string ServicesName1 = "Syroza MCU Service";
            string ServicesName2 = "Syroza IM Service";
            string ServicesName3 = "Syroza DataShare Service";
            string ServicesName4 = "Syroza DataShare Service2";
            int iServicesState1, iServicesState2, iServicesState3, iServicesState4;
            CheckServicesState myCheckServicesState = new CheckServicesState();
            iServicesState1 = myCheckServicesState.GetServicesState(ServicesName1);
            iServicesState2 = myCheckServicesState.GetServicesState(ServicesName2);
            iServicesState3 = myCheckServicesState.GetServicesState(ServicesName3);
            iServicesState4 = myCheckServicesState.GetServicesState(ServicesName4);
            // All four services are queried even if an earlier one is down. A single code other
            // than 1 makes the whole check false.
            if (iServicesState1 == 1 && iServicesState2 == 1 && iServicesState3 == 1 && iServicesState4 == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected void lbtOK_Click(object sender, System.EventArgs e)
        {
            // Rebinding after the popup closes shows the list and the hint as they are after the
            // command.
            lbtShowModalPopup_ModalPopupExtender.Hide();
            LoadData();
        }
    }
}
