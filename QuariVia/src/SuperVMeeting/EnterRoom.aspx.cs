/*
 * Serves the page where a signed-in user joins one meeting room. Page_Load requires a UserId in
 * session and reads meetingId and throughFirewall from the query; on the first load it sets up the
 * panels, the localized text, the room details and any remembered proxy settings. The room id
 * picks one of two data sources: ids containing "JLROOM" after their first character go through
 * MeetingRoom1BLL, and all others are parsed as integers for MeetingRoomBLL. Either enter button
 * runs EnterMeetingRoom, which checks credentials and the meeting password, writes or clears proxy
 * cookies, then emits a script that starts the client or sends the browser to SetupOcx.aspx. The
 * fields filled in Page_Load are shared by every handler and are refilled on each request,
 * postbacks included.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;
using System.Drawing;
using System.Text.RegularExpressions;
namespace QuariVia.SuperVMeeting
{
    public partial class EnterRoom : System.Web.UI.Page
    {
        /// <summary>
        /// Language code from Utilities.InitLanguage, passed to every ResourceManager lookup on the
        /// page; it is set before any setup or click handler runs.
        /// </summary>
        string language;
        /// <summary>
        /// Raw meetingId query value, kept as a string because it may be a plain integer id or
        /// contain "JLROOM", which decides the data source in LoadControls, LoadData and
        /// EnterMeetingRoom.
        /// </summary>
        string meetingId;
        string userName;
        /// <summary>
        /// Compared against "3" in LoadControls and EnterMeetingRoom to choose between typed
        /// credentials or a nickname and the identity held in the session.
        /// </summary>
        string userType;
        /// <summary>
        /// A value of 1 means firewall mode: the normal enter button is hidden and
        /// btnThroughFireWallEnter becomes the submit button and the focus target.
        /// </summary>
        int throughFirewall;
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or blank session user ends the request with a redirect; Response.Redirect
            // with one argument ends the response, so nothing below runs for such a request.
            if (Session["UserId"] == null || Session["UserId"].ToString().Trim() == "")
            {
                Response.Redirect("~/TimeOut.aspx");
            }

            language = Utilities.InitLanguage();
            // Read on every request, postbacks included, because the click handlers pass it on to
            // EnterMeetingRoom; a missing parameter throws here.
            meetingId = Request.QueryString["meetingId"].ToString();
            // The parameter must be present and hold an integer, or this line throws.
            throughFirewall = int.Parse(Request["throughFirewall"].ToString());
            userName = Session["UserId"].ToString();
            userType = "2";//"2==注冊用戶"
            // Setup runs only on the first request; postbacks rely on the controls' own state.
            // Each of these four calls needs language and meetingId, which are set above.
            if (!Page.IsPostBack)
            {
                LoadControls();
                ShowText(language);
                LoadData(meetingId);
                LoadLoginModel();
            }
        }

        /// <summary>
        /// Fills each static label, button, tooltip and validator message from the resource table
        /// for the given language; it changes no visibility, so it can run in any order with
        /// LoadControls.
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
        /// Decides which panels show, where focus lands and which button each text box is tied to,
        /// using three room flags read from the data source that the meetingId format selects.
        /// </summary>
        private void LoadControls()
        {
            panelMeetingDetail.Visible = false;
            btnShowDetail.Visible = true;
            btnHideDetail.Visible = false;
            bool needPassword;
            bool registeredOnly;
            bool ifTestMeetingRoom;

            // IndexOf > 0 means "JLROOM" must appear after the first character: "15JLROOM" gives 2
            // and takes this branch, while an id that starts with "JLROOM" gives 0 and goes to the
            // integer branch.
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                BLL.MeetingRoom1BLL meetingroom1BLL = new BLL.MeetingRoom1BLL();
                needPassword = meetingroom1BLL.NeedPassword(meetingId.ToString());
                registeredOnly = meetingroom1BLL.RegisteredOnly(meetingId.ToString());
                // The MeetingRoom1 source offers no test-room check, so these rooms are never
                // treated as test rooms.
                ifTestMeetingRoom = false;
            }
            else
            {
                // Plain ids must parse as integers; each of the three flag lookups parses the id
                // again.
                BLL.MeetingRoomBLL meetingroomBLL = new BLL.MeetingRoomBLL();
                needPassword = meetingroomBLL.NeedPassword(int.Parse(meetingId));
                registeredOnly = meetingroomBLL.RegisteredOnly(int.Parse(meetingId));
                ifTestMeetingRoom = meetingroomBLL.IfTestMeetingRoom(int.Parse(meetingId));
            }

            // The meeting password panel appears only when the room needs a password.
            if (needPassword)
            {
                panelMeetingPwd.Visible = true;
            }
            else
            {
                panelMeetingPwd.Visible = false;
            }

            // Registered-only rooms show the login panel only for userType "3"; open rooms show
            // the nickname panel only for that type. Any other type sees neither panel, because
            // its identity comes from the session.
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

            // Test rooms hide the nickname panel whatever was chosen above, since EnterMeetingRoom
            // replaces the user name with a timestamp for them.
            if (ifTestMeetingRoom)
            {
                panelNickName.Visible = false;
            }

            // In firewall mode only the through-firewall button is left to submit the form.
            if (throughFirewall == 1)
            {
                btnEnter.Visible = false;
            }

            // Focus goes to the first field the user has to fill. Each later Focus call replaces
            // the earlier one, so for a test room the visible enter button wins over the name box.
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
                    if (!(throughFirewall == 1))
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
                // Session users go straight to the visible enter button unless a non-test room
                // needs a meeting password, in which case the password box gets focus.
                if (ifTestMeetingRoom || !needPassword)
                {
                    if (!(throughFirewall == 1))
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

            // Every input, proxy boxes included, is passed with the enter button that stays
            // visible in the current mode: btnEnter when throughFirewall is not 1, otherwise
            // btnThroughFireWallEnter.
            if (!(throughFirewall == 1))
            {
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
        /// Shows the room's theme, id, start time, duration, Brief value (in the attendee label)
        /// and state, using the same JLROOM rule as LoadControls to pick the source.
        /// </summary>
        private void LoadData(string meetingId)
        {
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                BLL.MeetingRoom1BLL meetingroomBLL = new BLL.MeetingRoom1BLL();
                Model.MeetingRoom1 meetingroom = new Model.MeetingRoom1();
                meetingroom = meetingroomBLL.GetById(meetingId.ToString());

                // Only the theme is HTML-encoded before it goes into a label; the other values are
                // written as they are.
                lblMeetingThemeData.Text = HttpUtility.HtmlEncode(meetingroom.MeetingName);
                lblMeetingIDData.Text = meetingroom.Meetingid;
                lblBeginTimeData.Text = meetingroom.BeginTime.ToString();
                // Begin and end times are turned into strings and parsed back inside GetDuration,
                // so both must round-trip through the current culture's date format.
                lblContinueData.Text = GetDuration(meetingroom.BeginTime.ToString(), meetingroom.EndTime.ToString());
                lblAttendeeCountData.Text = meetingroom.Brief.ToString();

                // Flag "1" means the meeting is ongoing; FunctionList "1" then adds the lock text
                // in brackets and turns the label red. Any other flag shows the not-started text.
                if (meetingroom.Flag.ToString() == "1")
                {
                    if (meetingroom.FunctionList.ToString() == "1")
                    {
                        lblStateData.Text = ResourceManager.GetString("Ongoing", language) + "(" + ResourceManager.GetString("Lock", language) + ")";
                        lblStateData.ForeColor = Color.Red;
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
                // The integer branch repeats the same display rules for the MeetingRoom model.
                BLL.MeetingRoomBLL meetingroomBLL = new BLL.MeetingRoomBLL();
                Model.MeetingRoom meetingroom = new Model.MeetingRoom();
                meetingroom = meetingroomBLL.GetById(meetingId.ToString());

                lblMeetingThemeData.Text = HttpUtility.HtmlEncode(meetingroom.MeetingName);
                lblMeetingIDData.Text = meetingroom.Meetingid.ToString();
                lblBeginTimeData.Text = meetingroom.BeginTime.ToString();
                lblContinueData.Text = GetDuration(meetingroom.BeginTime.ToString(), meetingroom.EndTime.ToString());
                lblAttendeeCountData.Text = meetingroom.Brief.ToString();

                if (meetingroom.Flag.ToString() == "1")
                {
                    if (meetingroom.FunctionList.ToString() == "1")
                    {
                        lblStateData.Text = ResourceManager.GetString("Ongoing", language) + "(" + ResourceManager.GetString("Lock", language) + ")";
                        lblStateData.ForeColor = Color.Red;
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

            // Copies each password box's current Text into its rendered value attribute so that
            // the value appears in the markup sent to the browser.
            txtMeetingPwd.Attributes["value"] = txtMeetingPwd.Text;
            txtProxyPwd.Attributes["value"] = txtProxyPwd.Text;
        }

        /// <summary>
        /// Runs the whole entry: loginType 0 comes from the normal button and 1 from the firewall
        /// button. It returns early, writing only an error label, when the user login or the
        /// meeting password fails; otherwise it sets cookies and registers the launch script.
        /// </summary>
        private void EnterMeetingRoom(string meetingId, int loginType)
        {
            int loginModel;
            int usertType;
            int iM;
            int module;
            string enteredPwd = string.Empty;

            string user;
            string pwd;
            string ip;
            string port;
            string userPwd;
            string userPass;
            string userName;
            string meetPwd;
            string visitorPwd;
            string meetName;
            string meetType;
            string layout;
            string roomType;
            string war;
            string version;
            int maxVideoCount;
            int h323;
            int continueTime;
            int audioTcp;
            int videoTcp;
            string throughPort;

            // Normal entry uses the port this request came in on; firewall entry uses the port
            // stored in settings.
            if (loginType == 0)
            {
                throughPort = Request.ServerVariables["SERVER_PORT"];
            }
            else
            {
                throughPort = GetThroughPort();
            }

            // Defaults for a direct connection; the proxy branch further down may replace ip,
            // port, user and pwd with the typed proxy values.
            loginModel = loginType;
            ip = Request.ServerVariables["SERVER_NAME"].ToString();
            port = throughPort;
            user = "supervuser";
            pwd = "superv";
            module = 0;

            BLL.MeetingRoomBLL meetingRoomBLL = new BLL.MeetingRoomBLL();
            BLL.MeetingRoom1BLL meetingroom1BLL;
            Model.MeetingRoom1 meetingroom;
            Model.MeetingRoom meetingroom1;
            bool needPassword;
            bool registeredOnly;
            bool ifTestMeetingRoom;

            // JLROOM ids load MeetingRoom1 and set module 1, which later adds the cluster main
            // server IP to roomType.
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                meetingroom1BLL = new BLL.MeetingRoom1BLL();
                meetingroom = new Model.MeetingRoom1();
                meetingroom = meetingroom1BLL.GetById(meetingId);
                module = 1;
                meetName = meetingroom.MeetingName;
                meetPwd = meetingroom.MeetingPwd;
                visitorPwd = meetingroom.VisitorMeetingPwd;
                meetType = meetingroom.MeetingType;
                layout = meetingroom.Scene.ToString();
                needPassword = meetingroom1BLL.NeedPassword(meetingId.ToString());
                registeredOnly = meetingroom1BLL.RegisteredOnly(meetingId.ToString());
                ifTestMeetingRoom = false;
            }
            else
            {
                meetingroom1 = new Model.MeetingRoom();
                meetingroom1 = meetingRoomBLL.GetById(meetingId);
                // Integer rooms whose ChairMan is "JLROOM" get module 2; every other integer room
                // keeps module 0.
                if (meetingroom1.ChairMan == "JLROOM")
                {
                    module = 2;
                }
                meetName = meetingroom1.MeetingName;
                meetPwd = meetingroom1.MeetingPwd;
                visitorPwd = meetingroom1.VisitorMeetingPwd;
                meetType = meetingroom1.MeetingType;
                layout = meetingroom1.Scene.ToString();
                needPassword = meetingRoomBLL.NeedPassword(int.Parse(meetingId));
                registeredOnly = meetingRoomBLL.RegisteredOnly(int.Parse(meetingId));
                ifTestMeetingRoom = meetingRoomBLL.IfTestMeetingRoom(int.Parse(meetingId));
            }

            // Module 2 rooms are sent to the client with the suffix added, e.g. id "42" becomes
            // "42JLROOM"; the SetupOcx fallback link receives the suffixed id too.
            if (module == 2)
            {
                meetingId = meetingId + "JLROOM";
            }

            // Client version, video limit and the TCP flags come from settings and go into the
            // command line unchanged.
            BLL.SupervSettingsBLL BLLSettings = new BLL.SupervSettingsBLL();
            version = BLLSettings.GetClientVersion();
            maxVideoCount = BLLSettings.GetMaxVideoCount();
            audioTcp = BLLSettings.GetAudioTCP();
            videoTcp = BLLSettings.GetVideoTCP();

            BLL.FunctionListBLL functionListBLL = new BLL.FunctionListBLL();
            h323 = functionListBLL.CheckFunctionH323();
            iM = 0;

            // Only meeting type "10" gets a time limit from settings; every other type sends 0.
            if (meetType == "10") // 測試會議
            {
                continueTime = BLLSettings.GetTestroomeContinueTime();
            }
            else
            {
                continueTime = 0;
            }

            // Chooses the name and pass sent to the client: typed credentials or a nickname for
            // userType "3", the session user and password otherwise.
            if (registeredOnly)
            {
                if (userType == "3")
                {
                    // Quotes are stripped before the lookup. The typed password is hashed to MD5
                    // hex and cut to 32 characters so it can be compared with the stored UserPwd.
                    userName = txtUserName.Text.Trim().Replace("'", "");
                    userPwd = txtUserPwd.Text.Trim().Replace("'", "");
                    userPwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(userPwd.ToString(), "MD5");
                    userPwd = userPwd.Substring(0, 32);
                    BLL.UsersBLL userBLL = new BLL.UsersBLL();
                    Model.Users userByName = new Model.Users();
                    userByName = userBLL.GetByUserName(userName);
                    Model.Users userAlias = new Model.Users();
                    userAlias = userBLL.GetByUserAlias(userName);
                    // The user name is tried first and then the alias; an alias login continues
                    // under the account's real user name. If neither matches, the error label is
                    // set and the method returns before any cookie or script is written.
                    if ((object)userByName != null && userByName.UserPwd == userPwd)
                    {
                        userName = txtUserName.Text.Trim().Replace("'", "");
                    }
                    else if ((object)userAlias != null && userAlias.UserPwd == userPwd)
                    {
                        userName = userAlias.UserName;
                    }
                    else
                    {
                        lblErrorUser.Text = ResourceManager.GetString("ErrorUser", language);
                        txtUserName.Focus();
                        return;
                    }

                    // Typed logins send "1" as userPass in place of a password.
                    userPass = "1";
                }
                else
                {
                    userName = Session["UserId"].ToString();
                    userPass = Session["UserPwd"].ToString();
                }
            }
            else
            {
                if (userType == "3")
                {
                    // Nicknames lose quotes and every space, e.g. "Ann Lee" becomes "AnnLee".
                    userName = txtNickName.Text.Trim().Replace("'", "").Replace(" ", "");
                    userPass = "1";
                }
                else
                {
                    userName = Session["UserId"].ToString();
                    userPass = Session["UserPwd"].ToString();
                }
            }

            // With a required password the typed text is hashed to 32 MD5 hex characters. Without
            // one, enteredPwd is set to meetPwd so the check below always gives full participant
            // rights.
            if (needPassword)
            {
                enteredPwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtMeetingPwd.Text.ToString(), "MD5");
                enteredPwd = enteredPwd.Substring(0, 32);
            }
            else
            {
                enteredPwd = meetPwd;
            }

            // Matching meetPwd gives usertype 0 (2 for userType "3"). Matching visitorPwd gives
            // usertype 1 and swaps in meetPwd, so the client always receives the main password
            // value. No match sets the error label and returns.
            if (enteredPwd == meetPwd)
            {
                if (userType == "3")
                {
                    usertType = 2;
                    iM = 0;
                }
                else
                {
                    usertType = 0;
                }
            }
            else if (enteredPwd == visitorPwd)
            {
                if (userType == "3")
                {
                    iM = 0;//控制嘉賓只能旁聽會議
                }

                usertType = 1;
                enteredPwd = meetPwd;
            }
            else
            {
                lblMeetingPwdError.Text = ResourceManager.GetString("MeetingPwdError", language);
                txtMeetingPwd.Focus();
                return;
            }

            // Test rooms replace the name with the current time, with spaces, colons and dashes
            // removed; the rest of the text follows the current culture's default DateTime format.
            if (ifTestMeetingRoom)
            {
                userName = System.DateTime.Now.ToString().Replace(" ", "").Replace(":", "").Replace("-", "");
                iM = 0;
            }

            // Recomputed the same way as at the start; a loginType other than 0 or 1 keeps the
            // earlier value.
            if (loginType == 0)
            {
                throughPort = Request.ServerVariables["SERVER_PORT"];
            }
            else if (loginType == 1)
            {
                throughPort = GetThroughPort();
            }

            // war is the port plus the application path unless the app runs at the site root: port
            // "80" with path "/meet" gives "80/meet", and path "/" gives "80".
            if (Request.ApplicationPath.Replace("/", "") == string.Empty)
            {
                war = throughPort;
            }
            else
            {
                war = throughPort + Request.ApplicationPath.ToString();
            }

            BLL.NodesettingBLL BLLNodesetting = new BLL.NodesettingBLL();
            // roomType is "10" for test meetings, "1#" plus the main server IP for module 1, and
            // otherwise just the module number, "0" or "2".
            if (meetType != "10")
            {
                if (module == 1)
                {
                    string mixerip = BLLNodesetting.GetClusterMainServerIP();
                    roomType = module.ToString() + "#" + mixerip;
                }
                else
                {
                    roomType = module.ToString();
                }
            }
            else
            {
                roomType = "10";
            }

            // Without the proxy box, the connection stays direct and every proxy cookie is
            // rewritten with no value and a one-day expiry, replacing what was remembered; the two
            // branches differ only in loginModel.
            if (!chkLoginModel.Checked && (loginType == 0))
            {
                loginModel = 0;
                ip = Request.ServerVariables["SERVER_NAME"].ToString();
                port = throughPort;
                user = "supervuser";
                pwd = "superv";

                HttpCookie cookieLoginModel = new HttpCookie("loginModel");
                cookieLoginModel.Value = null;
                cookieLoginModel.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieLoginModel);

                HttpCookie cookieProxyIP = new HttpCookie("proxyIP");
                cookieProxyIP.Value = null;
                cookieProxyIP.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyIP);

                HttpCookie cookieProxyPort = new HttpCookie("proxyPort");
                cookieProxyPort.Value = null;
                cookieProxyPort.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyPort);

                HttpCookie cookieProxyUser = new HttpCookie("proxyUser");
                cookieProxyUser.Value = null;
                cookieProxyUser.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyUser);

                HttpCookie cookieProxyPwd = new HttpCookie("proxyPwd");
                cookieProxyPwd.Value = null;
                cookieProxyPwd.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyPwd);
            }
            else if (!chkLoginModel.Checked && (loginType == 1))
            {
                loginModel = 1;
                ip = Request.ServerVariables["SERVER_NAME"].ToString();
                port = throughPort;
                user = "supervuser";
                pwd = "superv";

                HttpCookie cookieLoginModel = new HttpCookie("loginModel");
                cookieLoginModel.Value = null;
                cookieLoginModel.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieLoginModel);

                HttpCookie cookieProxyIP = new HttpCookie("proxyIP");
                cookieProxyIP.Value = null;
                cookieProxyIP.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyIP);

                HttpCookie cookieProxyPort = new HttpCookie("proxyPort");
                cookieProxyPort.Value = null;
                cookieProxyPort.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyPort);

                HttpCookie cookieProxyUser = new HttpCookie("proxyUser");
                cookieProxyUser.Value = null;
                cookieProxyUser.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyUser);

                HttpCookie cookieProxyPwd = new HttpCookie("proxyPwd");
                cookieProxyPwd.Value = null;
                cookieProxyPwd.Expires = System.DateTime.Now.AddDays(1);
                Response.Cookies.Add(cookieProxyPwd);
            }

            // A ticked proxy box always takes the port from settings, even from the normal button,
            // and rebuilds war with it.
            if (chkLoginModel.Checked)
            {
                throughPort = GetThroughPort();

                if (Request.ApplicationPath.Replace("/", "") == "")
                {
                    war = throughPort;
                }
                else
                {
                    war = throughPort + Request.ApplicationPath.ToString();
                }

                // Value "2" sends the typed proxy IP and port with the default user and password;
                // the cookies keep the mode, IP and port, and the user and password cookies are
                // written empty.
                if (rblLoginModel.SelectedValue == "2")
                {
                    loginModel = 2;
                    ip = txtProxyIP.Text.Trim().Replace("'", "").ToString();
                    port = txtProxyPort.Text.Trim().Replace("'", "").ToString();
                    user = "supervuser";
                    pwd = "superv";

                    HttpCookie cookieLoginModel = new HttpCookie("loginModel");
                    cookieLoginModel.Value = rblLoginModel.SelectedValue.ToString();
                    cookieLoginModel.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieLoginModel);

                    HttpCookie cookieProxyIP = new HttpCookie("proxyIP");
                    cookieProxyIP.Value = ip.ToString();
                    cookieProxyIP.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyIP);

                    HttpCookie cookieProxyPort = new HttpCookie("proxyPort");
                    cookieProxyPort.Value = port.ToString();
                    cookieProxyPort.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyPort);

                    HttpCookie cookieProxyUser = new HttpCookie("proxyUser");
                    cookieProxyUser.Value = null;
                    cookieProxyUser.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyUser);

                    HttpCookie cookieProxyPwd = new HttpCookie("proxyPwd");
                    cookieProxyPwd.Value = null;
                    cookieProxyPwd.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyPwd);
                }
                else if (rblLoginModel.SelectedValue == "3")
                {
                    loginModel = 3;
                    ip = txtProxyIP.Text.Trim().Replace("'", "").ToString();
                    port = txtProxyPort.Text.Trim().Replace("'", "").ToString();
                    user = txtProxyUser.Text.Trim().Replace("'", "").ToString();
                    pwd = txtProxyPwd.Text.Trim().Replace("'", "").ToString();

                    HttpCookie cookieLoginModel = new HttpCookie("loginModel");
                    cookieLoginModel.Value = rblLoginModel.SelectedValue.ToString();
                    cookieLoginModel.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieLoginModel);

                    HttpCookie cookieProxyIP = new HttpCookie("proxyIP");
                    cookieProxyIP.Value = ip.ToString();
                    cookieProxyIP.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyIP);

                    HttpCookie cookieProxyPort = new HttpCookie("proxyPort");
                    cookieProxyPort.Value = port.ToString();
                    cookieProxyPort.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyPort);

                    HttpCookie cookieProxyUser = new HttpCookie("proxyUser");
                    cookieProxyUser.Value = user.ToString();
                    cookieProxyUser.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyUser);

                    HttpCookie cookieProxyPwd = new HttpCookie("proxyPwd");
                    cookieProxyPwd.Value = null;
                    cookieProxyPwd.Expires = System.DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookieProxyPwd);
                }
            }

            // Each request-derived or user-derived value is JavaScript-string-encoded before going
            // into the single-quoted command; numbers, lang, roomType, layout and version are
            // inserted as they are. -throughPort always calls GetThroughPort, whatever the
            // loginType. If ExecuteCmd throws, the browser goes to SetupOcx.aspx with the same
            // meetingId and firewall flag; otherwise the window closes.
            String lang = Utilities.GetCustomLanguage(language);
            String s = @"<script language=""javascript"">  
							try    
							{
                                var installed = true;
                                WebInstall1.ExecuteCmd(' -ip " + HttpUtility.JavaScriptStringEncode(Request.ServerVariables["SERVER_NAME"]) + " -port " + HttpUtility.JavaScriptStringEncode(war) + " " + " -user " + HttpUtility.JavaScriptStringEncode(userName) + " " + " -userpass  " + HttpUtility.JavaScriptStringEncode(userPass) + "  -meetid " + HttpUtility.JavaScriptStringEncode(meetingId) + "  -meetpass " + HttpUtility.JavaScriptStringEncode(enteredPwd) + " -meetname " + HttpUtility.JavaScriptStringEncode(meetName) + "  -http " + loginModel + " -language " + lang + " -usertype " + usertType + " -roomtype " + roomType + " -h323 " + h323 + " -IM " + iM + " -proxyip " + HttpUtility.JavaScriptStringEncode(ip) + " -proxyport " + HttpUtility.JavaScriptStringEncode(port) + " -proxyuser " + HttpUtility.JavaScriptStringEncode(user) + " -proxypwd " + HttpUtility.JavaScriptStringEncode(pwd) + " -layout " + layout + " -version " + version + " -maxvideocount " + maxVideoCount + " -continueTime " + continueTime + " -throughPort " + GetThroughPort() + " -audioTcp " + audioTcp + " -videoTcp " + videoTcp + @" ');  
							}
							catch(ex)
							{
								installed = false;
								window.location = 'SetupOcx.aspx?meetingId=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(meetingId)) + "&throughFirewall=" + throughFirewall + @"';
							}
                            if (installed) {
                            var start = setInterval('CloseWin();', 2000);
                            clearInterval(start); //执行成功，清除监听
                            window.opener = null; 
                            window.open('', '_self');
                            window.close();
                            }
						 </script>";

            // The block is registered under the key "EnterRoom" at most once per response, so a
            // second call in the same request adds nothing.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("EnterRoom"))
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "EnterRoom", s.ToString());
        }
        /// <summary>
        /// 进入会议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnEnter_Click(object sender, EventArgs e)
        {
            // Page.IsValid reflects the page's validators, cvNickName included; invalid input
            // returns without entering.
            if (!Page.IsValid)
            {
                return;
            }
            // Normal entry with loginType 0: the request's own port, and a direct connection
            // unless the proxy box is ticked.
            EnterMeetingRoom(meetingId, 0);
        }

        /// <summary>
        /// 穿墙Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnThroughFireWallEnter_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
            {
                return;
            }
            // Firewall entry with loginType 1 uses the port from settings.
            EnterMeetingRoom(meetingId, 1);
        }

        /// <summary>
        /// Ticking shows the type list with only the IP and port fields, which matches type "2".
        /// Unticking hides everything and resets the type to "2", so the user and password fields
        /// come back hidden the next time it is ticked.
        /// </summary>
        protected void chkLoginModel_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLoginModel.Checked)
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
                rblLoginModel.SelectedValue = "2";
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
        /// Only value "3" shows the proxy user and password fields; "2" hides them.
        /// </summary>
        protected void rblLoginModel_SelectedIndexChanged(object sender, EventArgs e)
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
        /// Restores the proxy choices from the cookies that EnterMeetingRoom writes. The two list
        /// items are added in every branch before SelectedValue is set, because setting a value
        /// that is not in the list throws.
        /// </summary>
        private void LoadLoginModel()
        {
            if (Request.Cookies["loginModel"] != null)
            {
                if (Request.Cookies["loginModel"].Value == "2")
                {
                    chkLoginModel.Checked = true;
                    rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                    rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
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
                else if (Request.Cookies["loginModel"].Value == "3")
                {
                    chkLoginModel.Checked = true;
                    rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                    rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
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
                    rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                    rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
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
                    // The password cookie goes into the value attribute rather than Text, the same
                    // way LoadData handles the password boxes.
                    txtProxyPwd.Attributes["value"] = Request.Cookies["proxyPwd"].Value;
                }
            }
            else
            {
                chkLoginModel.Checked = false;
                rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS4", language).ToString(), "2"));
                rblLoginModel.Items.Add(new ListItem(ResourceManager.GetString("ProxySOCKS5", language).ToString(), "3"));
                rblLoginModel.SelectedValue = "2";
                // With no cookies at all, the port box is preset to 1080 while the proxy fields
                // stay hidden.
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
        /// Reads the firewall port string from settings on every call; one entry through
        /// EnterMeetingRoom can call it up to four times.
        /// </summary>
        private string GetThroughPort()
        {
            string v_strThroughProt;
            BLL.SupervSettingsBLL SupervSettingsBLL = new BLL.SupervSettingsBLL();
            v_strThroughProt = SupervSettingsBLL.GetThroughPort();
            return v_strThroughProt;
        }

        /// <summary>
        /// Both strings go through DateTime.Parse in the current culture. Duration() makes the span
        /// positive, so argument order does not matter. Example: 09:00 to 10:30 gives Hours 1 and
        /// Minutes 30, returned as "1" plus the Hours text then "30" plus the Minutes text.
        /// </summary>
        public string GetDuration(string beginTime, string endTime)
        {
            string dHour;
            string dMinute;
            TimeSpan beginSpan = new TimeSpan(DateTime.Parse(beginTime).Ticks);
            TimeSpan endSpan = new TimeSpan(DateTime.Parse(endTime).Ticks);
            TimeSpan returnSpan = endSpan.Subtract(beginSpan).Duration();
            // A zero hour or minute part is left out, so a 45-minute span shows only minutes and
            // equal times give an empty string.
            if (returnSpan.Hours != 0)
            {
                dHour = returnSpan.Hours.ToString() + ResourceManager.GetString("Hours", language);
            }
            else
            {
                dHour = string.Empty;
            }
            if (returnSpan.Minutes != 0)
            {
                dMinute = returnSpan.Minutes.ToString() + ResourceManager.GetString("Minutes", language);
            }
            else
            {
                dMinute = string.Empty;
            }

            // A day or more, or more than 12 hours, shows the end time followed by the End text
            // instead; exactly 12 hours with no days still shows "12" plus the Hours text.
            if (returnSpan.Days >= 1 || returnSpan.Hours > 12)
            {
                return endTime + "&nbsp;" + ResourceManager.GetString("End", language);
            }
            else
            {
                return dHour + dMinute;
            }
        }

        /// <summary>
        /// Shows the details panel and swaps which of the two detail buttons is visible.
        /// </summary>
        protected void btnShowDetail_Click(object sender, EventArgs e)
        {
            panelMeetingDetail.Visible = true;
            btnShowDetail.Visible = false;
            btnHideDetail.Visible = true;
        }

        /// <summary>
        /// Hides the details panel again and brings back the show button.
        /// </summary>
        protected void btnHideDetail_Click(object sender, EventArgs e)
        {
            panelMeetingDetail.Visible = false;
            btnShowDetail.Visible = true;
            btnHideDetail.Visible = false;
        }

        /// <summary>
        /// Runs three checks in turn: more than 28 bytes by InputHandling.GetByteLength, any
        /// forbidden character, or a name made only of digits. Each failure sets IsValid false and
        /// overwrites the message, so when several checks fail the message of the last one is
        /// shown.
        /// </summary>
        protected void cvNickName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // str1 holds two backslash characters and is used only in the error text.
            string str1 = @"\\";
            string str2 = "^\\d*$";
            //顯示名的長度 不能大於 28 個字符
            if (InputHandling.GetByteLength(txtNickName.Text.Trim()) > 28) { args.IsValid = false; cvNickName.ErrorMessage = ResourceManager.GetString("NickNameBeyond", language); }
            // The forbidden set is backslash, slash, colon, star, question mark, double quote,
            // angle brackets, pipe, hash, ampersand and percent; any one of them anywhere in the
            // trimmed name fails the check.
            if ((txtNickName.Text.Trim().ToString().IndexOf(@"\") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("/") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf(":") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("*") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("?") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("\"") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("<") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf(">") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("|") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("#") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("&") >= 0) || (txtNickName.Text.Trim().ToString().IndexOf("%") >= 0))
            { args.IsValid = false; cvNickName.ErrorMessage = ResourceManager.GetString("MsForbidNick", language) + str1 + "  / : * ? \" < > | # % &"; }
            // Names made only of digits, such as "12345", are rejected; a name like "a123" passes
            // this test.
            if (Regex.IsMatch(txtNickName.Text.Trim(), str2))
            {
                args.IsValid = false; cvNickName.ErrorMessage = ResourceManager.GetString("ErrDisplayName", language);
            }
        }
    }
}
