/*
 * Shows a meeting room's details and an entry form, checks the visitor's name, account and meeting
 * password, and then writes a browser script that runs the installed conferencing client with a
 * command line built from room, user, network and proxy settings. On the first request Page_Load
 * sets which panels are visible, the localized texts, the room data and the saved proxy choices.
 * On later postbacks Page_Load only rebuilds the fields from the query string and session, and the
 * event handlers use those fields. Both enter buttons go through DoRouteTable and then
 * EnterMeetingRoom, with login type 0 for a direct connection or 1 for the through-firewall port.
 * Room IDs containing "JLROOM" after the first character are handled by MeetingRoom1BLL with a
 * string key, and all other IDs by MeetingRoomBLL with an integer key. The proxy mode, address,
 * port and user are stored in cookies by EnterMeetingRoom and read back by LoadLoginModel.
 */
using System;
using System.Data;
using System.Configuration;
using System.Text;
using SuperVComponents;
using Model;
using BLL;

namespace QuariVia.Controls
{
    public class EnterRoomControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Per-request state, rebuilt in every Page_Load because each request gets a new control
        /// instance; the event handlers run after Page_Load and depend on these values.
        /// </summary>
        private string language;
        private string meetingId;
        private string userName;
        private string userType;
        /// <summary>
        /// Raw value of the "net" query parameter. CheckLoginModel compares it with the server's
        /// own port to decide between direct and through-firewall entry.
        /// </summary>
        private string urlPort;
        /// <summary>
        /// Port placed in the client command. It is set only inside EnterMeetingRoom, either from
        /// SERVER_PORT or from GetThroughPort.
        /// </summary>
        private string port;

        /// <summary>
        /// These fields are filled by ASP.NET from the server controls with the same IDs in the
        /// control's markup.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblWelcome;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel panelMeetingDetail;
        protected System.Web.UI.WebControls.Label lblMeetingTheme;
        protected System.Web.UI.WebControls.Label lblMeetingThemeData;
        protected System.Web.UI.WebControls.Label lblState;
        protected System.Web.UI.WebControls.Label lblStateData;
        protected System.Web.UI.WebControls.Label lblBeginTime;
        protected System.Web.UI.WebControls.Label lblBeginTimeData;
        protected System.Web.UI.WebControls.Label lblContinue;
        protected System.Web.UI.WebControls.Label lblContinueData;
        protected System.Web.UI.WebControls.Label lblMeetingID;
        protected System.Web.UI.WebControls.Label lblMeetingIDData;
        protected System.Web.UI.WebControls.Label lblAttendeeCount;
        protected System.Web.UI.WebControls.Label lblAttendeeCountData;
        protected System.Web.UI.WebControls.Label lblLoginModel;
        protected System.Web.UI.WebControls.CheckBox chkLoginModel;
        protected System.Web.UI.WebControls.ImageButton ibtUseProxyInfo;
        protected System.Web.UI.WebControls.LinkButton btnCloseTemplate;
        protected System.Web.UI.WebControls.Label lblUseProxyHelp;
        protected AjaxControlToolkit.AnimationExtender OpenAnimationTemplate;
        protected AjaxControlToolkit.AnimationExtender CloseAnimationTemplate;
        protected System.Web.UI.WebControls.RadioButtonList rblLoginModel;
        protected System.Web.UI.WebControls.Label lblProxyIP;
        protected System.Web.UI.WebControls.TextBox txtProxyIP;
        protected System.Web.UI.WebControls.Label lblProxyPort;
        protected System.Web.UI.WebControls.TextBox txtProxyPort;
        protected System.Web.UI.WebControls.Label lblProxyUser;
        protected System.Web.UI.WebControls.TextBox txtProxyUser;
        protected System.Web.UI.WebControls.Label lblProxyPwd;
        protected System.Web.UI.WebControls.TextBox txtProxyPwd;
        protected System.Web.UI.WebControls.Panel panelUserLogin;
        protected System.Web.UI.WebControls.Label lblUserName;
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUserName;
        protected System.Web.UI.WebControls.Label lblErrorUser;
        protected System.Web.UI.WebControls.Label lblUserPwd;
        protected System.Web.UI.WebControls.TextBox txtUserPwd;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUserPwd;
        protected System.Web.UI.WebControls.Panel panelNickName;
        protected System.Web.UI.WebControls.Label lblNickName;
        protected System.Web.UI.WebControls.TextBox txtNickName;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvNickName;
        protected System.Web.UI.WebControls.CustomValidator cvNickName;
        protected System.Web.UI.WebControls.Panel panelMeetingPwd;
        protected System.Web.UI.WebControls.Label lblMeetingPwd;
        protected System.Web.UI.WebControls.TextBox txtMeetingPwd;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvMeetingPwd;
        protected System.Web.UI.WebControls.Label lblMeetingPwdError;
        protected System.Web.UI.WebControls.Button btnEnter;
        protected System.Web.UI.WebControls.Button btnThroughFireWallEnter;
        protected System.Web.UI.WebControls.ImageButton ibtInfo;
        protected System.Web.UI.WebControls.LinkButton btnClose;
        protected System.Web.UI.WebControls.Label lblThroughFireWallHelp;
        protected AjaxControlToolkit.AnimationExtender OpenAnimation;
        protected AjaxControlToolkit.AnimationExtender CloseAnimation;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected System.Web.UI.WebControls.Button btnShowDetail;
        protected System.Web.UI.WebControls.Button btnHideDetail;
        protected System.Web.UI.WebControls.Button btnBack;

        /// <summary>
        /// Runs on every request. Both the meetingId and net query parameters must be present,
        /// because ToString is called on the indexer's result without a null check.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            language = Utilities.InitLanguage();
            meetingId =Request.QueryString["meetingId"].ToString ();
            urlPort = Request.QueryString["net"].ToString();
            // A missing or blank session user name makes the visitor type "3" with an empty name.
            // Every later branch on userType == "3" treats this as a visitor who must supply a
            // nickname or a login.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty)
            {
                userType = "3";
                userName = string.Empty;
            }
            else
            {
                // A signed-in user must also have Session["UserType"] set; EnterMeetingRoom later
                // reads Session["UserPwd"] for the same user.
                userType = Session["UserType"].ToString();
                userName = Session["UserName"].ToString();
            }
            // Page setup runs only on the first GET, so postbacks keep the view-state values of
            // visibility, list items and selection. LoadLoginModel must run here, because it is
            // the only place the proxy list items are added.
            if (!this.Page.IsPostBack)
            {
                LoadControls();
                ShowText(language);
                LoadData(meetingId);
                LoadLoginModel();
            }
        }

        /// <summary>
        /// Fills every static label, button text, validator message and tooltip from
        /// ResourceManager for the language chosen in Page_Load. The proxy user and password labels
        /// reuse the same "Username" and "Password" keys as the account login.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            lblWelcome.Text = ResourceManager.GetString("Welcome", userlanguage);
            lblMeetingTheme.Text = ResourceManager.GetString("MeetingTheme", userlanguage);
            lblState.Text = ResourceManager.GetString("MeetingState", userlanguage);
            lblMeetingID.Text = ResourceManager.GetString("MeetingID", userlanguage);
            lblBeginTime.Text = ResourceManager.GetString("BeginTime", userlanguage);
            lblContinue.Text = ResourceManager.GetString("Continue", userlanguage);
            lblAttendeeCount.Text = ResourceManager.GetString("AttendeeCount", userlanguage);
            chkLoginModel.Text = ResourceManager.GetString("UseProxy", userlanguage);
            lblLoginModel.Text = ResourceManager.GetString("LoginModel", userlanguage);
            lblProxyIP.Text = ResourceManager.GetString("ProxyIP", userlanguage);
            lblProxyPort.Text = ResourceManager.GetString("ProxyPort", userlanguage);
            lblProxyUser.Text = ResourceManager.GetString("Username", userlanguage);
            lblProxyPwd.Text = ResourceManager.GetString("Password", userlanguage);
            lblUserName.Text = ResourceManager.GetString("Username", userlanguage);
            lblUserPwd.Text = ResourceManager.GetString("Password", userlanguage);
            lblNickName.Text = ResourceManager.GetString("NickName", userlanguage);
            lblMeetingPwd.Text = ResourceManager.GetString("MeetingPwd", userlanguage);
            btnEnter.Text = ResourceManager.GetString("EnterRoom", userlanguage);
            btnShowDetail.Text = ResourceManager.GetString("ShowDetail", userlanguage);
            btnBack.Text = ResourceManager.GetString("Cancel", userlanguage);

            rfvNickName.ErrorMessage = ResourceManager.GetString("NullNickName", userlanguage);
            rfvUserName.ErrorMessage = ResourceManager.GetString("NullUserName", userlanguage);
            rfvUserPwd.ErrorMessage = ResourceManager.GetString("NullPassword", userlanguage);
            rfvMeetingPwd.ErrorMessage = ResourceManager.GetString("NullMeetingPwdMsg", userlanguage);

            btnHideDetail.Text = ResourceManager.GetString("HideDetail", userlanguage);
            btnThroughFireWallEnter.Text = ResourceManager.GetString("ThroughFireWallEnter", userlanguage);
            lblThroughFireWallHelp.Text = ResourceManager.GetString("ThroughFireWallHelp", userlanguage);
            lblUseProxyHelp.Text = ResourceManager.GetString("UseProxyHelp", userlanguage);
            btnClose.ToolTip = ResourceManager.GetString("VoteExit", userlanguage);
        }

        /// <summary>
        /// 根据会议室设置显示输入框并设置焦点和默认按钮
        /// </summary>
        private void LoadControls()
        {
            // The detail panel starts hidden. btnShowDetail and btnHideDetail toggle it on
            // postback.
            panelMeetingDetail.Visible = false;
            btnShowDetail.Visible = true;
            btnHideDetail.Visible = false;

            bool needPassword, registeredOnly, ifTestMeetingRoom;
            // Chooses the data source by ID shape: a "JLROOM" found after at least one character,
            // such as in "123JLROOM", selects the string-keyed MeetingRoom1BLL. Any other ID goes
            // to int.Parse, which throws if the ID is not a plain integer. Rooms of the first kind
            // are never test rooms.
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                MeetingRoom1BLL bllOne = new MeetingRoom1BLL();
                needPassword = bllOne.NeedPassword(meetingId.ToString());
                registeredOnly = bllOne.RegisteredOnly(meetingId.ToString());
                ifTestMeetingRoom = false;
            }
            else
            {
                MeetingRoomBLL bll = new MeetingRoomBLL();
                needPassword = bll.NeedPassword(int.Parse(meetingId));
                registeredOnly = bll.RegisteredOnly(int.Parse(meetingId));
                ifTestMeetingRoom = bll.IfTestMeetingRoom(int.Parse(meetingId));
            }

            // The meeting password box is shown only when the room needs a password. Its validator
            // is in the same panel, and a hidden control is not validated.
            if (needPassword)
            {
                panelMeetingPwd.Visible = true;
            }
            else
            {
                panelMeetingPwd.Visible = false;
            }

            // Panel table: a registered-only room shows the account login to visitors of type "3";
            // an open room shows the nickname box to them instead. Signed-in users see neither
            // panel, since their session identity is used.
            if (registeredOnly)
            {
                if (userType == "3")
                {
                    panelUserLogin.Visible = true;
                    panelNickName.Visible = false;
                }
                else
                {
                    panelUserLogin.Visible = false;
                    panelNickName.Visible = false;
                }
            }
            else
            {
                if (userType == "3")
                {
                    panelUserLogin.Visible = false;
                    panelNickName.Visible = true;
                }
                else
                {
                    panelUserLogin.Visible = false;
                    panelNickName.Visible = false;
                }
            }

            // Test rooms never ask for a nickname, because EnterMeetingRoom replaces the user name
            // with a time-based one.
            if (ifTestMeetingRoom)
            {
                panelNickName.Visible = false;
            }

            // When the request came in on a different port than the "net" parameter, only the
            // through-firewall button is available.
            if (CheckLoginModel(urlPort) == 1)
            {
                btnEnter.Visible = false;
            }

            // Several Focus calls can run in one pass, and the last call wins. For example, a type
            // "3" visitor in a test room first gets txtNickName and then the enter button, so the
            // button keeps the focus.
            if (userType == "3")
            {
                if (registeredOnly)
                {
                    txtUserName.Focus();
                }
                else
                {
                    txtNickName.Focus();
                }
                if (ifTestMeetingRoom)
                {
                    if (CheckLoginModel(urlPort) != 1)
                    {
                        btnEnter.Focus();
                    }
                    else
                    {
                        btnThroughFireWallEnter.Focus();
                    }
                }
            }
            else
            {
                // A signed-in user who does not need to type a meeting password goes straight to
                // the active enter button; otherwise the cursor starts in the meeting password
                // box.
                if (ifTestMeetingRoom || !needPassword)
                {
                    if (CheckLoginModel(urlPort) != 1)
                    {
                        btnEnter.Focus();
                    }
                    else
                    {
                        btnThroughFireWallEnter.Focus();
                    }
                }
                else
                {
                    txtMeetingPwd.Focus();
                }
            }

            //回车键触发的按钮
            if (CheckLoginModel(urlPort) != 1)
            {
                // Binds the Enter key in every input box to the same button the visitor can see,
                // so pressing Enter never targets the hidden btnEnter when entry goes through the
                // firewall.
                Utilities.TieButton(this.Page, txtUserName, btnEnter);
                Utilities.TieButton(this.Page, txtUserPwd, btnEnter);
                Utilities.TieButton(this.Page, txtNickName, btnEnter);
                Utilities.TieButton(this.Page, txtMeetingPwd, btnEnter);
                Utilities.TieButton(this.Page, txtProxyIP, btnEnter);
                Utilities.TieButton(this.Page, txtProxyPort, btnEnter);
                Utilities.TieButton(this.Page, txtProxyUser, btnEnter);
                Utilities.TieButton(this.Page, txtProxyPwd, btnEnter);
            }
            else
            {
                Utilities.TieButton(this.Page, txtUserName, btnThroughFireWallEnter);
                Utilities.TieButton(this.Page, txtUserPwd, btnThroughFireWallEnter);
                Utilities.TieButton(this.Page, txtNickName, btnThroughFireWallEnter);
                Utilities.TieButton(this.Page, txtMeetingPwd, btnThroughFireWallEnter);
                Utilities.TieButton(this.Page, txtProxyIP, btnThroughFireWallEnter);
                Utilities.TieButton(this.Page, txtProxyPort, btnThroughFireWallEnter);
                Utilities.TieButton(this.Page, txtProxyUser, btnThroughFireWallEnter);
                Utilities.TieButton(this.Page, txtProxyPwd, btnThroughFireWallEnter);
            }
        }

        /// <summary>
        /// 根据会议室ID加载会议室信息
        /// </summary>
        private void LoadData(string meetingId)
        {
            // Uses the same two-way ID split as LoadControls. Each branch fills the detail labels,
            // and the meeting name is HTML-encoded because it is shown as markup.
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                MeetingRoom1BLL bll = new MeetingRoom1BLL();
                MeetingRoom1 model = new MeetingRoom1();
                model = bll.GetById(meetingId.ToString());
                lblMeetingThemeData.Text = System.Web.HttpUtility.HtmlEncode(model.MeetingName);
                lblMeetingIDData.Text = model.Meetingid;
                lblBeginTimeData.Text = model.BeginTime.ToString ();
                // Both times go through ToString and back through DateTime.Parse inside
                // GetDuration, so the round trip relies on the current culture's format.
                lblContinueData.Text = GetDuration(model.BeginTime.ToString(), model.EndTime.ToString());
                lblAttendeeCountData.Text = model.Brief.ToString();
                //会议室状态
                if (model.Flag.ToString() == "1")
                {
                    if (model.FunctionList.ToString() == "1")
                    {
                        lblStateData.Text = ResourceManager.GetString("Ongoing", language) + "(" + ResourceManager.GetString("Lock", language) + ")";
                        lblStateData.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        lblStateData.Text = ResourceManager.GetString("Ongoing", language);
                    }
                }
                else
                {
                    lblStateData.Text = ResourceManager.GetString("Notstarted", language);
                }
            }
            else
            {
                MeetingRoomBLL bll = new MeetingRoomBLL();
                MeetingRoom model = new MeetingRoom();
                model = bll.GetById(meetingId.ToString());
                lblMeetingThemeData.Text = System.Web.HttpUtility.HtmlEncode(model.MeetingName);
                lblMeetingIDData.Text = model.Meetingid.ToString();
                lblBeginTimeData.Text = model.BeginTime.ToString();
                lblContinueData.Text = GetDuration(model.BeginTime.ToString(), model.EndTime.ToString());
                lblAttendeeCountData.Text = model.Brief.ToString();
                //会议室状态
                if (model.Flag.ToString() == "1")
                {
                    if (model.FunctionList.ToString() == "1")
                    {
                        lblStateData.Text = ResourceManager.GetString("Ongoing", language) + "(" + ResourceManager.GetString("Lock", language) + ")";
                        lblStateData.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        lblStateData.Text = ResourceManager.GetString("Ongoing", language);
                    }
                }
                else
                {
                    lblStateData.Text = ResourceManager.GetString("Notstarted", language);
                }
            }

            // Writes the current Text into the rendered value attribute of both password boxes, so
            // their content is shown again even when a box does not render its Text itself.
            txtMeetingPwd.Attributes["value"] = txtMeetingPwd.Text;
            txtProxyPwd.Attributes["value"] = txtProxyPwd.Text;
        }

        /// <summary>
        /// 进入会议室
        /// </summary>
        /// <param name="meetingId">会议室号码</param>
        /// <param name="loginType">登录方式</param>
        private void EnterMeetingRoom(string meetingId, int loginType)
        {
            int httpFlag, hostFlag, h323Flag, imFlag, maxVideoCount, audioTCP, videoTCP;
            string proxyIP, proxyPort, proxyUser, proxyPwd, userPwd, managePwd, meetingManagePwd, meetingName, meetingType, layout, serverIP, roomType = string.Empty  ,clientversion;
            string meetingPwd = string.Empty;
            int m_continueTime = 0;
            httpFlag = loginType;
            proxyIP = string.Empty;
            proxyPort = string.Empty;
            proxyUser = string.Empty;
            proxyPwd = string.Empty;
            int rarefieldflag;
            // Room kind sent to the client: 0 for a plain room, 1 for a room loaded through
            // MeetingRoom1BLL, and 2 for a plain room whose ChairMan is "JLROOM".
            rarefieldflag = 0;
           
            bool meetingPWD, onlylogin ,   IfTestMeetingRoom;
            MeetingRoomBLL bll = new MeetingRoomBLL();
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                MeetingRoom1BLL bllOne = new MeetingRoom1BLL();
                MeetingRoom1 modelOne = new MeetingRoom1();
                modelOne = bllOne.GetById(meetingId);
                rarefieldflag = 1;
                meetingName = modelOne.MeetingName;
                // Two stored passwords are read here: MeetingPwd, which gives full rights, and
                // VisitorMeetingPwd, which gives audience rights. Both are compared later against
                // an MD5 hash of the typed text, so they must be stored in that same form.
                meetingManagePwd = modelOne.MeetingPwd;
                meetingPwd = modelOne.VisitorMeetingPwd;

                meetingType = modelOne.MeetingType;
                layout = modelOne.Scene.ToString();
                meetingPWD = bllOne.NeedPassword(meetingId.ToString());
                onlylogin = bllOne.RegisteredOnly(meetingId.ToString());
                IfTestMeetingRoom = false;
            }
            else
            {
                MeetingRoom model = new MeetingRoom();
                model = bll.GetById(meetingId);
                if (model.ChairMan == "JLROOM")
                {
                    rarefieldflag = 2;
                }
                meetingName = model.MeetingName;
                meetingManagePwd = model.MeetingPwd;
                meetingPwd = model.VisitorMeetingPwd;
                meetingType = model.MeetingType;
                layout = model.Scene.ToString();
                meetingPWD = bll.NeedPassword(int.Parse(meetingId));
                onlylogin = bll.RegisteredOnly(int.Parse(meetingId));
                IfTestMeetingRoom = bll.IfTestMeetingRoom(int.Parse(meetingId));
            }
           
            // A kind-2 room is addressed by the client with "JLROOM" added, for example "42"
            // becomes "42JLROOM".
            if (rarefieldflag == 2)
            {
                meetingId += "JLROOM";
            }
            SupervSettingsBLL supervSettingsBLL = new SupervSettingsBLL();
             clientversion =  supervSettingsBLL .GetClientVersion();
             maxVideoCount = supervSettingsBLL.GetMaxVideoCount();
            audioTCP = supervSettingsBLL.GetAudioTCP();
            videoTCP = supervSettingsBLL.GetVideoTCP();

            FunctionListBLL functionListBLL = new FunctionListBLL();
            h323Flag = functionListBLL.CheckFunctionH323();
            imFlag = functionListBLL.CheckFunctionIM();

            //添加测试会议时长数
            if (meetingType == "10")
            {
                m_continueTime = supervSettingsBLL.GetTestroomeContinueTime();
            }
            else
            {
                m_continueTime = 0;
            }
            #region 从会议数据库获取信息
            // Works out the user name and user password the client receives. Visitors of type "3"
            // always send "1" as the user password, while signed-in users send the name and
            // password held in the session.
            if (onlylogin)
            {
                if (userType == "3")
                {
                    //验证登录用户  请输入用户名和密码  
                    string logonName = txtUserName.Text.Trim().Replace("'", "");
                    string logonPassword = txtUserPwd.Text.Trim().Replace("'", "");
                    logonPassword = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(logonPassword.ToString(), "MD5");
                    logonPassword = logonPassword.Substring(0, 32);
                    UsersBLL userBll = new UsersBLL();
                    Model.Users user = new Model.Users();
                    user = userBll.GetByUserName(logonName);
                    Model.Users user1 = new Model.Users();
                    user1 = userBll.GetByUserAlias(logonName);
                    // The login name may match either a user name or an alias. An alias match
                    // sends the account's real UserName to the client, not the alias that was
                    // typed.
                    if (user != null && user.UserPwd == logonPassword)
                    {
                        userName = txtUserName.Text.Trim().Replace("'", "");
                    }
                    else if (user1 != null && user1.UserPwd == logonPassword)
                    {
                        userName = user1.UserName;
                    }
                    else
                    {
                        lblErrorUser.Text = ResourceManager.GetString("ErrorUser", language);
                        txtUserName.Focus();
                        return;
                    }
                    userPwd = "1";
                }
                else
                {
                    userName = Session["UserName"].ToString();
                    userPwd = Session["UserPwd"].ToString();
                }
            }
            else
            {
                if (userType == "3")
                {
                    // Apostrophes and all spaces are removed from the nickname, because values in
                    // the command line are separated only by spaces and are not quoted.
                    userName = txtNickName.Text.Trim().Replace("'","").Replace(" ","");
                    userPwd = "1";
                }
                else
                {
                    userName = Session["UserName"].ToString();
                    userPwd = Session["UserPwd"].ToString();
                }
            }

            // If the room needs no password, managePwd is set to the manager password so that the
            // first comparison below always matches.
            if (meetingPWD)
            {
                managePwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtMeetingPwd.Text.ToString(), "MD5");
                managePwd = managePwd.Substring(0, 32);
            }
            else
            {
                managePwd = meetingManagePwd;
            }

            // Typed password equal to the manager password gives full rights: hostFlag 2 for a
            // visitor and 0 for a signed-in user. A match with the visitor password gives hostFlag
            // 1 and still sends the manager password to the client. IM is switched off for type
            // "3" visitors in both cases.
            if (managePwd == meetingManagePwd)
            {
                //有所有权限
                if (userType == "3")
                {
                    hostFlag = 2;
                    imFlag = 0;
                }
                else
                {
                    hostFlag = 0;
                }
            }
            else if (managePwd == meetingPwd)
            {
                //只是观众
                if (userType == "3")
                {
                    imFlag = 0;
                }
                hostFlag = 1;
                managePwd = meetingManagePwd;
            }
            else
            {
                //会议室密码不对
                lblMeetingPwdError.Text = ResourceManager.GetString("MeetingPwdError", language);
                txtMeetingPwd.Focus();
                return;
            }

            // Test rooms ignore any typed or session name and use the current time with spaces,
            // colons and hyphens removed. The exact shape follows the server culture's date
            // format. IM is also turned off here.
            if (IfTestMeetingRoom)
            {
                userName = System.DateTime.Now.ToString().Replace(" ", "").Replace(":", "").Replace("-", "");
                imFlag = 0;
            }
            #endregion


            // Picks the port the client connects to. Loginn type 0 uses the port this request
            // arrived on, and 1 uses the configured through-firewall port.
            if (loginType == 0)
            {
                port = Request.ServerVariables["SERVER_PORT"];
            }
            else if (loginType == 1)
            {
                //获取穿越防火墙端口
                port = GetThroughPort();
            }

            string webPort;
            // Appends the application's virtual path unless the site runs at the root. For
            // example, port "80" with path "/QuariVia" gives "80/QuariVia", while path "/" gives
            // just "80".
            if (Request.ApplicationPath.Replace("/", "") == string.Empty)
            {
                webPort = port;
            }
            else
            {
                webPort = port + Request.ApplicationPath.ToString();
            }


            NodesettingBLL nodesettingBLL = new NodesettingBLL();
            if (meetingType != "10")
            {
                // Kind-1 rooms also carry the cluster main server address after a "#", as in "1#"
                // followed by that IP. Kinds 0 and 2 send just the digit.
                if (rarefieldflag == 1)
                {
                    serverIP = nodesettingBLL.GetClusterMainServerIP();
                    roomType = rarefieldflag.ToString() + "#" + serverIP;
                }
                else
                {
                    roomType = rarefieldflag.ToString();
                }
            }
            else
            {
                roomType = "10";
            }
            //不使用代理&&直连--->清空Cookie
            if (!chkLoginModel.Checked && loginType == 0)
            {
                httpFlag = 0;
                proxyIP = Request.ServerVariables["SERVER_NAME"].ToString();
                proxyPort = port;
                proxyUser = "supervuser";
                proxyPwd = "PROXY_PASSWORD_PLACEHOLDER";

                System.Web.HttpCookie httpCookie1 = new System.Web.HttpCookie("loginModel");
                httpCookie1 .Value = null;
                httpCookie1.Expires = System.DateTime.Now.AddDays(1.0);
                Response.Cookies.Add(httpCookie1);

                System.Web.HttpCookie httpCookie2 = new System.Web.HttpCookie("proxyIP");
                httpCookie2 .Value = null;
                httpCookie2.Expires = System.DateTime.Now.AddDays(1.0);
                Response.Cookies.Add(httpCookie2);

                System.Web.HttpCookie httpCookie3 = new System.Web.HttpCookie("proxyPort");
                httpCookie3.Value = null;
                httpCookie3.Expires = System.DateTime.Now.AddDays(1.0);
                Response.Cookies.Add(httpCookie3);

                System.Web.HttpCookie httpCookie4 = new System.Web.HttpCookie("proxyUser");
                httpCookie4 .Value = null;
                httpCookie4.Expires = System.DateTime.Now.AddDays(1.0);
                Response.Cookies.Add(httpCookie4);

                System.Web.HttpCookie httpCookie5 = new System.Web.HttpCookie("proxyPwd");
                httpCookie5 .Value = null;
                httpCookie5.Expires = System.DateTime.Now.AddDays(1.0);
                Response.Cookies.Add(httpCookie5);
            }
            //穿越防火墙&&直连--->清空Cookie
            if (!chkLoginModel.Checked && loginType == 1) 
            {
                //就本地代理
                httpFlag = 1;
                proxyIP =  Request.ServerVariables["SERVER_NAME"].ToString();
                proxyPort = port;
                proxyUser = "supervuser";
                proxyPwd = "PROXY_PASSWORD_PLACEHOLDER";

 

                System.Web.HttpCookie httpCookie1 = new System.Web.HttpCookie("loginModel");
                httpCookie1 .Value = null;
                httpCookie1.Expires = System.DateTime.Now.AddDays (1.0);
                Response.Cookies.Add(httpCookie1);

                System.Web.HttpCookie httpCookie2 = new System.Web.HttpCookie("proxyIP");
                httpCookie2 .Value = null;
                httpCookie2.Expires = System.DateTime.Now.AddDays(1.0);
                Response.Cookies.Add(httpCookie2);

                System.Web.HttpCookie httpCookie3 = new System.Web.HttpCookie("proxyPort");
                httpCookie3 .Value = null;
                httpCookie3.Expires = System.DateTime.Now.AddDays (1.0);
                Response.Cookies.Add(httpCookie3);

                System.Web.HttpCookie httpCookie4 = new System.Web.HttpCookie("proxyUser");
                httpCookie4 .Value = null;
                httpCookie4.Expires = System.DateTime.Now.AddDays (1.0);
                Response.Cookies.Add(httpCookie4);

                System.Web.HttpCookie httpCookie5 = new System.Web.HttpCookie("proxyPwd");
                httpCookie5 .Value = null;
                httpCookie5.Expires = System.DateTime.Now.AddDays (1.0);
                Response.Cookies.Add(httpCookie5);
            }
            //若勾选了“使用代理”对“穿越防火墙”则需要重新获取它的端口和webApplication
            if (chkLoginModel.Checked)
            {
                port = GetThroughPort();
                if (Request.ApplicationPath.Replace("/", "") == "")
                {
                    webPort = port;
                }
                else
                {
                    webPort = port + Request.ApplicationPath.ToString();
                }

                // SOCKS4, value "2": proxy address and port come from the boxes with apostrophes
                // stripped, while the credentials stay fixed. Mode, address and port are saved in
                // cookies, and the user and password cookies are cleared.
                if (rblLoginModel.SelectedValue == "2")
                {
                    //使用ＳＯＣＫＳ４代理
                    httpFlag = 2;
                    proxyIP = txtProxyIP.Text.Trim().Replace("'", "").ToString();
                    proxyPort = txtProxyPort.Text.Trim().Replace("'", "").ToString();
                    proxyUser = "supervuser";
                    proxyPwd = "PROXY_PASSWORD_PLACEHOLDER";

              

                    System.Web.HttpCookie httpCookie1 = new System.Web.HttpCookie("loginModel");
                    httpCookie1 .Value = (rblLoginModel.SelectedValue).ToString();
                    httpCookie1.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie1);

                    System.Web.HttpCookie httpCookie2 = new System.Web.HttpCookie("proxyIP");
                    httpCookie2 .Value = proxyIP.ToString();
                    httpCookie2.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie2);

                    System.Web.HttpCookie httpCookie3 = new System.Web.HttpCookie("proxyPort");
                    httpCookie3 .Value = proxyPort.ToString();
                    httpCookie3.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie3);

                    System.Web.HttpCookie httpCookie4 = new System.Web.HttpCookie("proxyUser");
                    httpCookie4 .Value = null;
                    httpCookie4.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie4);

                    System.Web.HttpCookie httpCookie5 = new System.Web.HttpCookie("proxyPwd");
                    httpCookie5 .Value = null;
                    httpCookie5.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie5);
                }
                else if (rblLoginModel.SelectedValue == "3")
                {
                    //使用ＳＯＣＫＳ５代理
                    httpFlag = 3;
                    
                    proxyIP = txtProxyIP.Text.Trim().Replace("'", "").ToString();
                    proxyPort = txtProxyPort.Text.Trim().Replace("'", "").ToString();
                    proxyUser = txtProxyUser.Text.Trim().Replace("'", "").ToString();
                    proxyPwd = txtProxyPwd.Text.Trim().Replace("'", "").ToString();

                   

                    System.Web.HttpCookie httpCookie1 = new System.Web.HttpCookie("loginModel");
                    httpCookie1 .Value = (rblLoginModel.SelectedValue).ToString();
                    httpCookie1.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie1);

                    System.Web.HttpCookie httpCookie2 = new System.Web.HttpCookie("proxyIP");
                    httpCookie2 .Value = proxyIP.ToString();
                    httpCookie2.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie2);

                    System.Web.HttpCookie httpCookie3 = new System.Web.HttpCookie("proxyPort");
                    httpCookie3 .Value = proxyPort.ToString();
                    httpCookie3.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie3);

                    System.Web.HttpCookie httpCookie4 = new System.Web.HttpCookie("proxyUser");
                    httpCookie4 .Value = proxyUser.ToString();
                    httpCookie4.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie4);

                    System.Web.HttpCookie httpCookie5 = new System.Web.HttpCookie("proxyPwd");
                    httpCookie5 .Value = null;
                    httpCookie5.Expires = System.DateTime.Now.AddDays(1.0);
                    Response.Cookies.Add(httpCookie5);
                }
            }



            

      
            // The language value passed to the client comes from GetCustomLanguage, not from the
            // raw language code.
            string isCustomLanguage;
            //判断是否是定制的语言包
            isCustomLanguage = SuperVComponents.Utilities.GetCustomLanguage(language);
            //登录
           string clientCmd = " -ip " + Request.ServerVariables["SERVER_NAME"] + " -port " + webPort + "  -user " + userName + "  -userpass  " + userPwd + "  -meetid " + meetingId +
                                      "  -meetpass " + managePwd + " -meetname " + meetingName + "  -http " + httpFlag + " -language " + isCustomLanguage + " -usertype " + hostFlag + " -roomtype " + roomType + " -h323 " + h323Flag + " -IM " + imFlag + " -proxyip " + proxyIP + " -proxyport " + proxyPort + " -proxyuser " + proxyUser + " -proxypwd " + proxyPwd + " -layout " + layout + " -version " + clientversion + " -maxvideocount " + maxVideoCount + " -continueTime " + m_continueTime + " -throughPort " + GetThroughPort() + " -audioTcp " + audioTCP + " -videoTcp " + videoTCP + " ";
           // The setup and welcome URLs URL-encode their parameters, and every value placed inside
           // the script literals goes through JsString first.
           string setupUrl = "SetupOcx.aspx?meetingId=" + System.Web.HttpUtility.UrlEncode(meetingId) + "&net=" + System.Web.HttpUtility.UrlEncode(urlPort);
           string welcomeUrl = "WelcomeToMeeting.aspx?meetingId=" + System.Web.HttpUtility.UrlEncode(meetingId);
           // The script tries to run the command through the page's WebInstall1 object. If that
           // call throws, for example because the object is missing, the browser goes to the setup
           // page; otherwise it goes to the welcome page.
           string ramBox =
            "<script language=\"javascript\">  \r\n\t\t\t\t\t\t\ttry    \r\n\t\t\t\t\t\t\t{\r\n                                var installed = true;\r\n                                WebInstall1.ExecuteCmd('" + JsString(clientCmd) + "');\r\n\t\t\t\t\t\t\t}\r\n\t\t\t\t\t\t\tcatch(ex)\r\n\t\t\t\t\t\t\t{\r\n\t\t\t\t\t\t\t\tinstalled = false;\r\n\t\t\t\t\t\t\t\twindow.location = " + "'" + JsString(setupUrl) + "';" + "\r\n\t\t\t\t\t\t\t}\r\n                            if (installed) window.location = '" + JsString(welcomeUrl) + "';\r\n\t\t\t\t\t\t </script>";
            // The block is registered under the key "EnterRoom" at most once per page render, so a
            // second call in the same request adds nothing.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("EnterRoom")) this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "EnterRoom", ramBox.ToString());
        }

        private static string JsString(string value)
        {
            if (value == null) return string.Empty;
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < 0x20 || c == '\u2028' || c == '\u2029')
                {
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Runs only when every visible validator passed. Route registration happens before the
        /// entry attempt and even if the attempt later fails on a password.
        /// </summary>
        protected void btnEnter_Click(object sender, System.EventArgs e)
        {
            if (!this.Page.IsValid) return;
            DoRouteTable();
            EnterMeetingRoom(meetingId, 0);
        }
        protected void btnThroughFireWallEnter_Click(object sender, System.EventArgs e)
        {
            if (!this.Page.IsValid) return;
            DoRouteTable();
            EnterMeetingRoom(meetingId, 1);
        }

        /// <summary>
        /// Goes back to the site's default page, or to the test meeting page for a test room. Like
        /// LoadControls, it throws on a non-numeric ID without the "JLROOM" marker.
        /// </summary>
        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            bool IfTestMeetingRoom;
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                IfTestMeetingRoom = false;
            }
            else
            {
                MeetingRoomBLL bll = new MeetingRoomBLL();
                IfTestMeetingRoom = bll.IfTestMeetingRoom(int.Parse(meetingId));
            }
            if (!IfTestMeetingRoom)
            {
                Response.Redirect("../Default.aspx");
            }
            else
            {
                Response.Redirect("~/Meeting/TestMeeting.aspx");
            }
        }

        /// <summary>
        /// Checking the box always shows only the address and port fields, even if SOCKS5 was
        /// selected earlier. Unchecking it resets the mode to SOCKS4 ("2"), which requires the list
        /// items added in LoadLoginModel to still be in view state.
        /// </summary>
        protected void chkLoginModel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkLoginModel.Checked == true)
            {
                rblLoginModel.Visible = true;
                lblProxyIP.Visible = true;
                lblProxyPort.Visible = true;
                lblProxyUser.Visible = false;
                lblProxyPwd.Visible = false;
                txtProxyIP.Visible = true;
                txtProxyPort.Visible = true;
                txtProxyUser.Visible = false;
                txtProxyPwd.Visible = false;
            }
            else
            {
                rblLoginModel.Visible = false;
                rblLoginModel.SelectedValue = "2";//默认为SOCK4代理
                lblProxyIP.Visible = false;
                lblProxyPort.Visible = false;
                lblProxyUser.Visible = false;
                lblProxyPwd.Visible = false;
                txtProxyIP.Visible = false;
                txtProxyPort.Visible = false;
                txtProxyUser.Visible = false;
                txtProxyPwd.Visible = false;
            }
        }

        /// <summary>
        /// Shows the proxy user and password fields only for SOCKS5 ("3").
        /// </summary>
        protected void rblLoginModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (rblLoginModel.SelectedValue == "2")
            {
                lblProxyUser.Visible = false;
                lblProxyPwd.Visible = false;
                txtProxyUser.Visible = false;
                txtProxyPwd.Visible = false;
            }
            else if (rblLoginModel.SelectedValue == "3")
            {
                lblProxyUser.Visible = true;
                lblProxyPwd.Visible = true;
                txtProxyUser.Visible = true;
                txtProxyPwd.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the proxy section from the cookies written by EnterMeetingRoom. Every branch
        /// adds the two list items "2" and "3" before setting SelectedValue, because selecting a
        /// value that is not in the list throws.
        /// </summary>
        private void LoadLoginModel()
        {
            // When the loginModel cookie exists, the text boxes are refilled from the other
            // cookies in every branch, even when the mode value is unknown and the proxy section
            // stays hidden.
            if (Request.Cookies["loginModel"] != null)
            {
                if (Request.Cookies["loginModel"].Value == "2")
                {
                    chkLoginModel.Checked = true;
                    rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                    rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
                    rblLoginModel.SelectedValue = Request.Cookies["loginModel"].Value;
                    rblLoginModel.Visible = true;
                    lblProxyIP.Visible = true;
                    lblProxyPort.Visible = true;
                    lblProxyUser.Visible = false;
                    lblProxyPwd.Visible = false;
                    txtProxyIP.Visible = true;
                    txtProxyPort.Visible = true;
                    txtProxyUser.Visible = false;
                    txtProxyPwd.Visible = false;
                }
                else if (Request.Cookies["loginModel"].Value == "3" )
                {
                    chkLoginModel.Checked = true;
                    rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                    rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
                    rblLoginModel.SelectedValue = Request.Cookies["loginModel"].Value;
                    rblLoginModel.Visible = true;
                    lblProxyIP.Visible = true;
                    lblProxyPort.Visible = true;
                    lblProxyUser.Visible = true;
                    lblProxyPwd.Visible = true;
                    txtProxyIP.Visible = true;
                    txtProxyPort.Visible = true;
                    txtProxyUser.Visible = true;
                    txtProxyPwd.Visible = true;
                }
                else
                {
                    rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                    rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
                    rblLoginModel.SelectedValue = "2";
                    chkLoginModel.Checked = false;
                    rblLoginModel.Visible = false;
                    lblProxyIP.Visible = false;
                    lblProxyPort.Visible = false;
                    lblProxyUser.Visible = false;
                    lblProxyPwd.Visible = false;
                    txtProxyIP.Visible = false;
                    txtProxyPort.Visible = false;
                    txtProxyUser.Visible = false;
                    txtProxyPwd.Visible = false;
                }

                if (Request.Cookies["proxyIP"] != null)
                {
                    txtProxyIP.Text = Request.Cookies["proxyIP"].Value;
                }
                if (Request.Cookies["proxyPort"] != null)
                {
                    txtProxyPort.Text = Request.Cookies["proxyPort"].Value;
                }
                if (Request.Cookies["proxyUser"] != null)
                {
                    txtProxyUser.Text = Request.Cookies["proxyUser"].Value;
                }
                if (Request.Cookies["proxyPwd"] != null)
                {
                    // The password is written to the value attribute instead of Text, so the box
                    // can show it after rendering.
                    txtProxyPwd.Attributes["value"] = Request.Cookies["proxyPwd"].Value;
                }
            }
            else
            {
                // First visit with no cookie: the proxy section is hidden, SOCKS4 is preselected
                // and the port box defaults to "1080".
                chkLoginModel.Checked = false;
                rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                rblLoginModel.Items.Add(new System.Web.UI.WebControls.ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
                rblLoginModel.SelectedValue = "2";
                txtProxyPort.Text = "1080";
                rblLoginModel.Visible = false;
                lblProxyIP.Visible = false;
                lblProxyPort.Visible = false;
                lblProxyUser.Visible = false;
                lblProxyPwd.Visible = false;
                txtProxyIP.Visible = false;
                txtProxyPort.Visible = false;
                txtProxyUser.Visible = false;
                txtProxyPwd.Visible = false;
            }
        }

        /// <summary>
        /// 获取穿越防火墙端口
        /// </summary>
        private string GetThroughPort()
        {
            string result;

            SupervSettingsBLL bll = new SupervSettingsBLL();
            result = bll.GetThroughPort();
            return result;
        }

        /// <summary>
        /// 检查是否以“穿越防火墙”的方式登录
        /// </summary>
        /// <returns></returns>
        private int CheckLoginModel(string urlPort)
        {
            string serverPort = Request.ServerVariables["SERVER_PORT"];
            string loginPort = urlPort;
            int result;
            if (serverPort == loginPort)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// 获取会议持续时间
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        public string GetDuration(string beginTime, string endTime)
        {
            string hourString;
            string minuteString;
            TimeSpan TimeBegin = new TimeSpan(DateTime.Parse(beginTime).Ticks);
            TimeSpan TimeEnd = new TimeSpan(DateTime.Parse(endTime).Ticks);
            TimeSpan time = TimeEnd.Subtract(TimeBegin).Duration();

            if (time.Hours != 0)
            {
                //小时
                hourString = time.Hours.ToString()  + ResourceManager.GetString("Hours", language);
            }
            else
            {
                hourString = string.Empty;
            }
            if (time.Minutes != 0)
            {
                //分钟
                minuteString = time.Minutes.ToString()  + ResourceManager.GetString("Minutes", language);
            }
            else
            {
                minuteString = string.Empty;
            }

            // Spans longer than one day, or with more than 12 hours in the hour part, show the end
            // time followed by a non-breaking space and the "End" text instead. A span of 1 day
            // and 2 hours has Days 1 and Hours 2, so it still shows just the hour text.
            if (time.Days > 1 || time.Hours > 12)
            {
                return endTime + "&nbsp;" + ResourceManager.GetString("End", language);
            }
            else
            {
                return hourString + minuteString;
            }
        }

        protected void btnShowDetail_Click(object sender, System.EventArgs e)
        {
            panelMeetingDetail.Visible = true;
            btnShowDetail.Visible = false;
            btnHideDetail.Visible = true;
        }

        protected void btnHideDetail_Click(object sender, System.EventArgs e)
        {
            panelMeetingDetail.Visible = false;
            btnShowDetail.Visible = true;
            btnHideDetail.Visible = false;
        }

        /// <summary>
        /// Runs three independent checks, and each failing check sets IsValid to false and replaces
        /// the message, so the last failure decides which message is shown. Emptiness is left to
        /// rfvNickName.
        /// </summary>
        protected void cvNickName_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            string errorCharacter = @"\\";
            string regEx = @"^\d*$";
            // Size limit of 28, measured by InputHandling.GetByteLength on the trimmed name, not
            // by character count.
            if (InputHandling.GetByteLength (txtNickName.Text.Trim()) > 28)
            {
                args.IsValid = false;
                cvNickName.ErrorMessage = ResourceManager.GetString("NickNameBeyond", language);
            }
            if (txtNickName.Text.Trim().ToString().IndexOf(@"\") >= 0 || txtNickName .Text.Trim().ToString().IndexOf("/") >= 0 
                || txtNickName .Text.Trim().ToString().IndexOf(":") >= 0|| txtNickName .Text.Trim().ToString().IndexOf("*") >= 0
                || txtNickName.Text.Trim().ToString().IndexOf("?") >= 0 || txtNickName.Text.Trim().ToString().IndexOf("\"") >= 0 
                || txtNickName .Text.Trim().ToString().IndexOf("<") >= 0 || txtNickName .Text.Trim().ToString().IndexOf(">") >= 0 
                || txtNickName.Text.Trim().ToString().IndexOf("|") >= 0 || txtNickName.Text.Trim().ToString().IndexOf("#") >= 0 
                || txtNickName.Text.Trim().ToString().IndexOf("&") >= 0 || txtNickName.Text.Trim().ToString().IndexOf("%") >= 0 
                )
            {
                args.IsValid = false;
                cvNickName.ErrorMessage = ResourceManager.GetString("MsForbidNick", language) + errorCharacter + @"  / : * ? "" < > | # % &";
            }
            // A name made only of digits, such as "12345", is rejected.
            if (System.Text.RegularExpressions.Regex.IsMatch(txtNickName.Text.Trim(), regEx))
            {
                args.IsValid = false;
                cvNickName.ErrorMessage = ResourceManager.GetString("ErrDisplayName", language);
            }

        }
        /// <summary>
        /// When the DoRouteTableFlag app setting is "1", registers the client's address with
        /// RouteBLL, skipping addresses that begin with "10.", "192.168", "172.16." or "127.0.0".
        /// IsIPAddress runs first and stops the chain for anything shorter than 7 characters, so
        /// the Substring(0, 7) calls cannot go past the end of the string.
        /// </summary>
        private void DoRouteTable()
        {
            string clinetIP = this.Page.Request.UserHostAddress;
            string doRouteTable = System.Configuration.ConfigurationManager.AppSettings["DoRouteTableFlag"];
            if (doRouteTable == "1" && IsIPAddress(clinetIP) && clinetIP.Substring(0, 3) != "10." && clinetIP.Substring(0, 7) != "192.168" && clinetIP.Substring(0, 7) != "172.16." && clinetIP.Substring(0, 7) != "127.0.0")
            {
               
                RouteBLL bll = new RouteBLL();
                bll.AddRoute(clinetIP);
               
            }
        }
        public bool IsIPAddress(string str1)
        {
            if (str1 == null || str1 == string.Empty || str1.Length < 7 || str1.Length > 15) return false;

            string regformat = @"^\d{1,3}[\.]\d{1,3}[\.]\d{1,3}[\.]\d{1,3}$";

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(regformat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return regex.IsMatch(str1);
        }
        /// <summary>
        /// 写入cookie
        /// </summary>
        private void WriteCookie(string userName)
        {
            System.Web.HttpCookie httpCookie1 = new System.Web.HttpCookie("MeetingUser");
            httpCookie1.Value = userName;
            httpCookie1.Expires = System.DateTime.Now.AddHours(8.0);
            Response.Cookies.Add(httpCookie1);
        }
    }
}
