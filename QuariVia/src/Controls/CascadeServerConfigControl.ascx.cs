/*
 * Lets a session whose UserType is "0" view and change this server's cascade role (independent,
 * main or secondary), its name and, for a secondary, the main server's IP, port and virtual path.
 * On every request Page_Load checks the session, then ShowText fills all captions and the submit
 * confirmation text. Only on first load does LoadData read the stored node setting and fill the
 * form. Changing the radio list toggles the main-server panel and the add-secondary link on
 * postback. btnSubmit_Click saves the form through NodesettingBLL, restarts services and opens a
 * waiting popup whose URL is held in iframeWaitingUrl.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public partial class CascadeServerConfigControl : System.Web.UI.UserControl
    {
        //语言变量
        private string language;
        //级联子服务器等待的页面的URL
        public string iframeWaitingUrl;

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A session without a non-blank UserName, or whose UserType is not "0", is sent to the
            // login page; Response.Redirect ends the response, so nothing below runs for it.
            if (Session["UserName"] == null || Session["UserName"].ToString() .Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            //初始化语言
            language = SuperVComponents.Utilities.InitLanguage();
            // Captions are set on every request, postbacks included, so the confirm text reflects
            // whether a cascade meeting exists at the time of each request.
            ShowText(language);
            if (!Page.IsPostBack)
            {
                // The form is filled from stored settings only on first load, so values the user
                // typed survive postbacks such as the server-type change.
                LoadData();
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            FunctionListBLL functionBZ = new FunctionListBLL();
            NodesettingBLL nodeSettingBZ = new NodesettingBLL();
            Nodesetting nodeSetting = new Nodesetting();
            // One node setting record feeds both branches below, and its Nodename is shown either
            // way.
            nodeSetting = nodeSettingBZ.GetServerSetting();
            // When CheckFunctionClusterServer returns 0, the type is fixed to item 0, the list is
            // disabled and the main-server fields are not filled.
            if (functionBZ.CheckFunctionClusterServer() == 0)
            {
                this.rblServerType.Items[0].Selected = true;
                this.rblServerType.Enabled = false;
                this.txtServerName.Text = nodeSetting.Nodename;
            }
            else
            {
                // Nodelevel is used directly as the item index, so it must be "0", "1" or "2" to
                // match the three items captioned in ShowText.
                this.rblServerType.Items[int.Parse(nodeSetting.Nodelevel)].Selected = true;
                this.txtServerName.Text = nodeSetting.Nodename;
                this.txtMainIP.Text = nodeSetting.Mainserverip;
                if (!String.IsNullOrEmpty(nodeSetting.Mainserveriisport))
                {
                    // The stored value is either "port/path" or just a port. IndexOf > 0 requires
                    // a slash after at least one character, so a value starting with "/" goes
                    // whole into the port box.
                    if (nodeSetting.Mainserveriisport.IndexOf("/") > 0)
                    {
                        Regex reg = new Regex("/");
                        // For example "8080/meeting" gives port "8080" and path "meeting"; with
                        // more than one slash only the first two parts are used.
                        String[] mainserveriisport = reg.Split(nodeSetting.Mainserveriisport);
                        this.txtMainPort.Text = mainserveriisport[0].ToString();
                        this.txtVirtualPath.Text = mainserveriisport[1].ToString();
                    }
                    else
                    {
                        this.txtMainPort.Text = nodeSetting.Mainserveriisport;
                    }
                }
            }
            // Visibility follows the stored role rather than the radio list: the main-server panel
            // for a secondary server, and the add-secondary link and image for a main server.
            panelMainServer.Visible =  nodeSettingBZ.CheckIfSecondaryServer();
            hlkSecondaryServer.Visible = nodeSettingBZ.CheckIfMainServer();
            imgSecondaryServer.Visible = nodeSettingBZ.CheckIfMainServer();
        }
        /// <summary>
        /// 显示文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            this.lblServerSettings.Text = ResourceManager.GetString("ServerSettings", userlanguage);
            this.lblCascadeServerConfig.Text = ResourceManager.GetString("CascadeServerConfiguration", userlanguage);
            this.lblServerType.Text = ResourceManager.GetString("ServerKind", userlanguage);
            this.lblServerName.Text = ResourceManager.GetString("ServerName", userlanguage);
            this.rblServerType.Items[0].Text = ResourceManager.GetString("OptIndependence", userlanguage);
            this.rblServerType.Items[1].Text = ResourceManager.GetString("OptMain", userlanguage);
            this.rblServerType.Items[2].Text = ResourceManager.GetString("OptLacquer", userlanguage);
            this.lblMainIP.Text = ResourceManager.GetString("MainIP", userlanguage);
            this.lblMainPort.Text = ResourceManager.GetString("MainPort", userlanguage);
            this.lblVirtualPath.Text = ResourceManager.GetString("VirtualPath", userlanguage);
            this.btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            this.rfvServerName.ErrorMessage = ResourceManager.GetString("NullServerName", userlanguage);
            this.rfvMainIP.ErrorMessage = ResourceManager.GetString("NullMainServerIP", userlanguage);
            this.rfvMainPort.ErrorMessage = ResourceManager.GetString("NullIISPort", userlanguage);
            this.revMainIP.ErrorMessage = ResourceManager.GetString("IPFormatErr", userlanguage);
            this.hlkSecondaryServer.Text = ResourceManager.GetString("AddCon", userlanguage);
            this.lblSecondaryServer.Text = ResourceManager.GetString("AddCon", userlanguage);
            MeetingRoomBLL meetingRoomBZ = new MeetingRoomBLL();
            // The confirmation shown before submitting uses a different text when
            // CheckClusterMeeting reports a cascade meeting.
            if (meetingRoomBZ.CheckClusterMeeting())
            {
                this.btnSubmit_ConfirmButtonExtender.ConfirmText = ResourceManager.GetString("ConfirmSettingHintWithCascadeMeeting", userlanguage);
            }
            else
            {
                this.btnSubmit_ConfirmButtonExtender.ConfirmText = ResourceManager.GetString("ConfirmSettingHint", userlanguage);
            }
        }
        /// <summary>
        /// 保存设置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            NodesettingBLL nodeSettingBZ= new NodesettingBLL();
            // All text values are trimmed and the radio list's selected value is passed as the
            // server type; the type handler empties the main-server fields whenever a type other
            // than item 2 is picked.
            nodeSettingBZ.ServerSettings(txtServerName.Text.Trim(), rblServerType.SelectedValue, txtMainIP.Text.Trim(), txtMainPort.Text.Trim(),txtVirtualPath.Text.Trim());
            SupervServicesBLL supervServicesBZ = new SupervServicesBLL();
            // Services are restarted right after saving, and only then is the waiting popup shown.
            supervServicesBZ.ReStartServices(2);
            ShowModalPopup();
        }
        /// <summary>
        /// 显示等待的ModalPopupExtender控件方法
        /// </summary>
        protected void ShowModalPopup()
        {
            // iframeWaitingUrl is set only here; on other requests it stays null.
            iframeWaitingUrl = "Waiting.aspx?flag=2";
            lbtShowModalPopup_ModalPopupExtender.Show();
        }
        /// <summary>
        /// 服务器类型选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rblServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果选择了子服务器，要显示主服务器面板，用来输入主服务器的ip和端口
            if (this.rblServerType.Items[2].Selected)
            {
                // Item 2 is the secondary type, which needs the main server's address.
                this.panelMainServer.Visible = true;
            }
            else
            {
                this.panelMainServer.Visible = false;
                // Clearing these means a later submit sends empty main-server values for the other
                // types.
                this.txtMainIP.Text = string.Empty;
                this.txtMainPort.Text = string.Empty;
                this.txtVirtualPath.Text = string.Empty;
            }
            //如果选择了主服务器，显示级联子服务器图片链接
            if (this.rblServerType.Items[1].Selected)
            {
                // Item 1 is the main type, which gets the link for adding secondary servers.
                this.hlkSecondaryServer.Visible = true;
                this.imgSecondaryServer.Visible = true;
            }
            else
            {
                this.hlkSecondaryServer.Visible = false;
                this.imgSecondaryServer.Visible = false;
            }
        }

        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
        }

        protected void lbtOK_Click(object sender, EventArgs e)
        {
            // Closes the waiting popup opened by ShowModalPopup.
            lbtShowModalPopup_ModalPopupExtender.Hide();
        }
        
    }
}
