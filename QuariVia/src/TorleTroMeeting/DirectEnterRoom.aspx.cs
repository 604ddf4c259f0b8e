/*
 * Opens a meeting room for the logged-in session user by launching a client-side component with a
 * command line of connection settings. Page_Load checks the session, stores the language, meeting
 * id, firewall flag and user name in fields, then calls EnterMeetingRoom. That method loads the
 * room from one of two room stores, chosen by the id, and may redirect to a password page. It then
 * gathers client settings and registers a script that passes the command to
 * WebInstall1.ExecuteCmd. If that call throws, the browser goes to the setup page; if it succeeds,
 * the window closes. EncodeJsString escapes every value placed inside the script's string
 * literals.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.TorleTroMeeting
{
    public partial class DirectEnterRoom : System.Web.UI.Page
    {
        private string language;
        private string meetingId;
        private string userName;
        private int throughFirewall;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the request, so the lines below run only
            // when the session holds a non-blank UserId.
            if (Session["UserId"] == null || Session["UserId"].ToString().Trim() == "")
            {
                Response.Redirect("~/TimeOut.aspx");
            }
            this.language = Utilities.InitLanguage();
            this.meetingId = Request.QueryString["meetingId"].ToString();
            // throughFirewall must be present and an integer, or Page_Load throws before any room
            // is loaded.
            this.throughFirewall = int.Parse(Request["throughFirewall"].ToString());
            this.userName = Session["UserId"].ToString();
            EnterMeetingRoom(meetingId, throughFirewall);
        }

        /// <summary>
        /// loginType is the throughFirewall value: 0 uses the port of the current request, and any
        /// other value uses the configured through port.
        /// </summary>
        private void EnterMeetingRoom(string meetingId, int loginType)
        {
            int type;
            int userType;
            int allowIm;
            int h323;
            string attachmentCount;
            int videoCount;
            int layoutType;
            int continueTime;
            int audioTcp;
            int videoTcp;
            string serverPort;
            string serverName;
            string proxyPort;
            string proxyUser;
            string proxyPwd;
            string roomType;
            string meetingServerIp;
            string roomName;
            string roomPwd;
            string pwd;
            string userPass;
            bool needPassword;
            bool registeredOnly;
            bool testMeetingFlag;
            string meetingType;
            string version;
            #region 获取登陆参数
            if (loginType == 0)
            {
                serverPort = Request.ServerVariables["SERVER_PORT"];
            }
            else
            {
                serverPort = this.GetThroughPort();
            }
            type = loginType;
            serverName = Request.ServerVariables["SERVER_NAME"].ToString();
            proxyPort = serverPort;
            proxyUser = "supervuser";
            proxyPwd = "PROXY_PASSWORD";
            layoutType = 0;
            #region 判断会议室类型是否为级联会议室
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            // IndexOf returns a value above 0 only when the marker is found after the first
            // character. For example, "123JLROOM" gives 3 and is handled as a cascade room with
            // layoutType 1, while an id that starts with the marker falls to the else branch.
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                layoutType = 1;
                MeetingRoom1BLL meetingRoom1BLL = new MeetingRoom1BLL();
                MeetingRoom1 MeetingRoom1 = new MeetingRoom1();
                MeetingRoom1 = meetingRoom1BLL.GetById(meetingId);
                roomName =MeetingRoom1.MeetingName;
                roomPwd = MeetingRoom1.MeetingPwd;
                pwd = MeetingRoom1.VisitorMeetingPwd;
                meetingType = MeetingRoom1.MeetingType;
                attachmentCount = MeetingRoom1.Scene.ToString();
                needPassword = meetingRoom1BLL.NeedPassword(meetingId.ToString());
                registeredOnly = meetingRoom1BLL.RegisteredOnly(meetingId.ToString());
                testMeetingFlag = false;
            }
            else
            {
                MeetingRoom Meetingroom = new MeetingRoom();
                Meetingroom = meetingRoomBLL.GetById(meetingId);
                // A plain room whose ChairMan is "JLROOM" gets layoutType 2, and its id gets the
                // suffix below.
                if (Meetingroom.ChairMan == "JLROOM")
                {
                    layoutType = 2;
                }
                roomName = Meetingroom.MeetingName;
                roomPwd = Meetingroom.MeetingPwd;
                pwd = Meetingroom.VisitorMeetingPwd;
                meetingType = Meetingroom.MeetingType;
                attachmentCount = Meetingroom.Scene.ToString();
                // Ids on this branch are parsed as integers, so a non-numeric id without the
                // marker throws here.
                needPassword = meetingRoomBLL.NeedPassword(int.Parse(meetingId));
                registeredOnly = meetingRoomBLL.RegisteredOnly(int.Parse(meetingId));
                testMeetingFlag = meetingRoomBLL.IfTestMeetingRoom(int.Parse(meetingId));
            }
            //门户直接进入的会议室以外，需要密码的会议室转到输入密码的页面
            if (needPassword && !meetingId.Equals(Session["DirectRoomId"]))
            {
                Response.Redirect("~/SuperVMeeting/EnterRoom.aspx?meetingId=" + HttpUtility.UrlEncode(meetingId) + "&throughFirewall=" + this.throughFirewall);
            }
            if (layoutType == 2)
            {
                meetingId = meetingId + "JLROOM";
            }
            #endregion
            //获取程序版本
            SupervSettingsBLL torletroSettingBLL = new SupervSettingsBLL();
            version = torletroSettingBLL.GetClientVersion();
            videoCount = torletroSettingBLL.GetMaxVideoCount();
            audioTcp = torletroSettingBLL.GetAudioTCP();
            videoTcp = torletroSettingBLL.GetVideoTCP();
            FunctionListBLL functionListBLL = new FunctionListBLL();
            h323 = functionListBLL.CheckFunctionH323();
            allowIm = 0;
            //保存时间
            if (meetingType == "10")
            {
                continueTime = torletroSettingBLL.GetTestroomeContinueTime();
            }
            else
            {
                continueTime = 0;
            }
            userName = Session["UserId"].ToString();
            userPass = Session["UserPwd"].ToString();
            // This replaces the visitor password read above, so the command always carries the
            // room's main password.
            pwd = roomPwd;
            userType = 0;
            //体验会时，通过帐号+时间，得到一个即在会议中唯一有标识是帐号            
            if (testMeetingFlag)
            {
                // In a test room, the user name becomes the current time text with spaces, colons
                // and hyphens removed, so its form depends on the server culture.
                userName = System.DateTime.Now.ToString().Replace(" ", "").Replace(":", "").Replace("-", "");
                allowIm = 0;
            }
            //代理服务器地址
            if (type == 0)
            {
                serverPort = Request.ServerVariables["SERVER_PORT"];
            }
            else if (type == 1)
            {
                serverPort = this.GetThroughPort();
            }
            // When the site is not at the root, the application path is appended to the port. For
            // example, port "80" with path "/app" gives "80/app", while path "/" leaves "80".
            if (Request.ApplicationPath.Replace("/", "") == string.Empty)
            {
                serverPort = serverPort;
            }
            else
            {
                serverPort = serverPort + Request.ApplicationPath.ToString();
            }
            NodesettingBLL nodesettingBLL = new NodesettingBLL();
            // roomType is "10" for test rooms, "1#" plus the cluster main server IP for cascade
            // rooms, and "0" or "2" otherwise.
            if (meetingType != "10")
            {
                
                //若为级联会议室需要在参数中加入服务器IP
                if (layoutType == 1)
                {
                    meetingServerIp = nodesettingBLL.GetClusterMainServerIP();
                    roomType = layoutType.ToString() + "#" + meetingServerIp;
                }
                else
                {
                    roomType = layoutType.ToString();
                }
            }
            else
            {
                roomType = "10";
            }            
            #endregion
            string userlanguage;
            userlanguage = Utilities.GetCustomLanguage(language);
            // Values are joined with spaces and are not quoted. -proxyport carries the port before
            // the application path was added, and -throughPort is read from the settings whatever
            // the value of type.
            string command = " -ip " + Request.ServerVariables["SERVER_NAME"] + " -port " + serverPort + "  -user " + userName + "  -userpass  " + userPass + "  -meetid " + meetingId + "  -meetpass " + pwd + " -meetname " + roomName + "  -http " + type + " -language " + userlanguage + " -usertype " + userType + " -roomtype " + roomType + " -h323 " + h323 + " -IM " + allowIm + " -proxyip " + serverName + " -proxyport " + proxyPort + " -proxyuser " + proxyUser + " -proxypwd " + proxyPwd + " -layout " + attachmentCount + " -version " + version + " -maxvideocount " + videoCount + " -continueTime " + continueTime + " -throughPort " + this.GetThroughPort() + " -audioTcp " + audioTcp + " -videoTcp " + videoTcp + " ";
            string setupUrl = "../SuperVMeeting/SetupOcx.aspx?meetingId=" + HttpUtility.UrlEncode(meetingId) + "&throughFirewall=" + this.throughFirewall;
            // installed stays true only when ExecuteCmd returns without throwing. In that case the
            // window is detached from its opener and closed.
            string script = @"<script language=""javascript"">  
							try    
							{
                                var installed = true;
                                WebInstall1.ExecuteCmd('" + EncodeJsString(command) + @"');
							}
							catch(ex)
							{
								installed = false;
								window.location = '" + EncodeJsString(setupUrl) + @"';
							}
                            if (installed) {
                            var start = setInterval('CloseWin();', 2000);
                            clearInterval(start); //执行成功，清除监听
                            window.opener = null; 
                            window.open('', '_self');
                            window.close();
                            }
						 </script>";
            // The script is registered under the key "EnterRoom", so it is added at most once per
            // page.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("EnterRoom")) this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "EnterRoom", script.ToString());
        }

        /// <summary>
        /// 获取webserver端口
        /// </summary>
        /// <returns></returns>
        private string GetThroughPort()
        {
            // The value is read from the settings on each call, and EnterMeetingRoom may call this
            // up to three times.
            string throughPort;
            SupervSettingsBLL bll = new SupervSettingsBLL();
            throughPort = bll.GetThroughPort();
            return throughPort;
        }

        private static string EncodeJsString(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c < 128 && (char.IsLetterOrDigit(c) || " -_.,#:/?=%@".IndexOf(c) >= 0))
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
            }
            return sb.ToString();
        }
    }
}
