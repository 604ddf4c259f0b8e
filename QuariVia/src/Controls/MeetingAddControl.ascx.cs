/*
 * Creates a meeting and holds static helpers that other meeting controls share. The first load
 * picks an unused six-digit meeting id, keeps it in Session["NewMeetingID"], and fills the default
 * time and video settings. Later postbacks, and the attendee, advanced-option and cascade-server
 * popups, all work against that same id. Submit checks the times first, then the meeting rules and
 * passwords. On success it saves the room with hashed and encrypted passwords, confirms any
 * periodic settings and moves on to SendNotice.aspx. The hidden image-button handlers refresh the
 * summary labels once a popup closes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// 创建会议；新会议ID存于 Session["NewMeetingID"]，邀请参会者、高级选项和级联服务器的弹出页（flag=1）都按它工作。
    /// 静态方法也为 QuickAddMeetingControl、MeetingUpdateControl、MeetingTemplateControl 等所用。
    /// </summary>
    public partial class MeetingAddControl : System.Web.UI.UserControl
    {
        //会议及模板复制中密码的 3DES 密钥，与显示密码的 MeetingNoticeControl 相同
        internal const string EncryptionKey = "<DesKey>";

        string language, userName;
        int meetingId, departId;
        public string attendeesUrl, advancedOptionsUrl, cascadeServersUrl;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Session["Rank"] must hold an integer. It is passed to AddMeetingRoom as the
            // department argument.
            departId = int.Parse(Session["Rank"].ToString());
            ShowText(language);
            if (!IsPostBack)
            {
                //生成不重复的6位会议ID
                CreateRandom rand = new CreateRandom();
                MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
                // Draws again until the BLL reports the id unused. Both bounds, and every value
                // between them, have six digits.
                do
                {
                    meetingId = rand.getRandom(100000, 999999);
                } while (meetingRoomBLL.CheckIfMeetingIdExist(meetingId));
                // The meetingId field is rebuilt on each request, so the session is what keeps the
                // same id across postbacks.
                Session["NewMeetingID"] = meetingId;
                lblMeetingIDData.Text = meetingId.ToString();
                // The default start is the next whole hour today. At 14:37 it is 15:00, and at
                // 23:10 it rolls over to 00:00 the next day. The default duration is one hour.
                LoadTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, DateTime.Today.AddHours(DateTime.Now.Hour + 1), new TimeSpan(1, 0, 0), language);
                LoadParameters(drpVideoType, rblLayout, language);
                // LoadParameters must run before these lines, so that the video type value "2" and
                // layout value "1" exist when they are selected.
                drpNetBand.SelectedValue = "256";
                drpVideoType.SelectedValue = "2";
                drpVideoCount.SelectedValue = "4";
                rblLayout.SelectedValue = "1";
            }
            // Read back on every request, including postbacks, so the handlers below use the id
            // chosen on first load.
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            //count 只在邀请参会者的各页之间传递
            attendeesUrl = "Attendees.aspx?count=0&flag=1";
            advancedOptionsUrl = "AdvancedOptions.aspx?flag=1";
            cascadeServersUrl = "CascadeServersList.aspx?flag=1";
        }

        private void ShowText(string userlanguage)
        {
            lblMeetingAdd.Text = ResourceManager.GetString("AddMeeting", userlanguage);
            lblMeetingID.Text = ResourceManager.GetString("MeetingID", userlanguage);
            lblMeetingTheme.Text = ResourceManager.GetString("MeetingTheme", userlanguage);
            lblBeginTime.Text = ResourceManager.GetString("BeginTime", userlanguage);
            lblContinueTime.Text = ResourceManager.GetString("ContinueTime", userlanguage);
            lblAttendeeCount.Text = ResourceManager.GetString("AttendeeCount", userlanguage);
            lblChairmanPwd.Text = ResourceManager.GetString("ChairmanPwd", userlanguage);
            lblMeetingPwd.Text = ResourceManager.GetString("MeetingPwd", userlanguage);
            lblVisitorPwd.Text = ResourceManager.GetString("VisitorPwd", userlanguage);
            lblMeetingProperty.Text = ResourceManager.GetString("MeetingProperty", userlanguage);
            chkNeedPwd.Text = ResourceManager.GetString("NeedPwd", userlanguage);
            rblOpen.Items[0].Text = ResourceManager.GetString("Open", userlanguage);
            rblOpen.Items[1].Text = ResourceManager.GetString("NonOpen", userlanguage);
            chkNonRegistered.Text = ResourceManager.GetString("NonRegistered", userlanguage);
            lblMeetingParameters.Text = ResourceManager.GetString("MeetingParameters", userlanguage);
            lblNetBand.Text = ResourceManager.GetString("NetBand", userlanguage);
            lblVideoType.Text = ResourceManager.GetString("VideoType", userlanguage);
            lblVideoCount.Text = ResourceManager.GetString("VideoCount", userlanguage);
            lblLayout.Text = ResourceManager.GetString("Layout", userlanguage);
            lblAttendees.Text = ResourceManager.GetString("InvitedAttendees", userlanguage);
            hlkAttendee.Text = ResourceManager.GetString("InviteAttendees", userlanguage);
            hlkAdvancedOptions.Text = ResourceManager.GetString("AdvancedOptions", userlanguage);
            hlkCascadeServers.Text = ResourceManager.GetString("SelectCascadeServers", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            rfvMeetingTheme.ErrorMessage = ResourceManager.GetString("NullMeetingTheme", userlanguage);
            rfvAttendeeCount.ErrorMessage = ResourceManager.GetString("NullAmountOfAttendee", userlanguage);
            rfvChairmanPwd.ErrorMessage = ResourceManager.GetString("NullChairmanPwd", userlanguage);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            DateTime beginTime, endTime;
            string meetingName = txtMeetingTheme.Text.Trim();
            int attendeeCount = int.Parse(txtAttendeeCount.Text.Trim());
            // CheckMeeting and CheckPasswords run only when the times parse and the duration is
            // positive. Their hints are concatenated, so both can appear together.
            lblHint.Text = GetTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, out beginTime, out endTime, language);
            if (lblHint.Text == string.Empty)
            {
                lblHint.Text = CheckMeeting(meetingName, attendeeCount, beginTime, endTime, meetingId, false, language) + CheckPasswords(chkNeedPwd.Checked, txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), language);
            }
            if (lblHint.Text != string.Empty)
            {
                return;
            }
            string[] pwd = GetPasswords(txtChairmanPwd.Text.Trim(), txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), chkNeedPwd.Checked, EncryptionKey);
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            // Chairman flag "JLROOM" marks a cascaded meeting, "noreg" allows non-registered
            // users, and the meeting type is 0 with a password or 9 without.
            meetingRoomBLL.AddMeetingRoom(meetingId, meetingName, pwd[0], pwd[1], pwd[2], pwd[3], pwd[4], pwd[5], GetCascadeFlag(meetingId), chkNonRegistered.Checked ? "noreg" : string.Empty,
                int.Parse(rblOpen.SelectedValue), beginTime, endTime, attendeeCount, MeetingParametersHandling.GetRealNetband(drpNetBand.SelectedValue), int.Parse(drpVideoCount.SelectedValue),
                int.Parse(drpVideoType.SelectedValue), userName, departId, chkNeedPwd.Checked ? 0 : 9, int.Parse(rblLayout.SelectedValue));
            // Runs after the room row exists, so UpdatePeriodicMeeting has a meeting to move.
            ConfirmPeriodic(meetingId, beginTime);
            Response.Redirect("SendNotice.aspx?meetingId=" + meetingId + "&flag=1");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyMeetings.aspx");
        }

        //关闭邀请参会者：清除未邀请的记录，显示已邀请的参会者
        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
            // Removes rows the popup left uninvited before the names are listed.
            new AttendeesBLL().DeleteNoInvitedAttendee(meetingId);
            lblAttendeesData.Text = GetAttendeeNames(meetingId);
        }

        protected void ibtShutAdvancedOptions_Click(object sender, ImageClickEventArgs e)
        {
            lblAdvancedOptionsData.Text = GetPeriodic(meetingId, language);
        }

        protected void ibtShutCascadeServer_Click(object sender, ImageClickEventArgs e)
        {
            lblCascadeServersData.Text = GetCascadeServers(meetingId);
        }

        /// <summary>
        /// 填充开始时间的时、分和持续时间的时、分，并显示 beginTime 和 duration
        /// </summary>
        internal static void LoadTime(TextBox beginDate, DropDownList beginHour, DropDownList beginMinute, DropDownList continueHour, DropDownList continueMinute, DateTime beginTime, TimeSpan duration, string language)
        {
            // Adds 60 minute items and, for i below 24, 24 hour items. Each call appends, so it
            // should run once per control, on first load only. Begin lists use "00"-style values,
            // while duration lists use plain numbers with localized text.
            for (int i = 0; i < 60; i++)
            {
                if (i < 24)
                {
                    beginHour.Items.Add(i.ToString("00"));
                    continueHour.Items.Add(new ListItem(i + ResourceManager.GetString("Hours", language), i.ToString()));
                }
                beginMinute.Items.Add(i.ToString("00"));
                continueMinute.Items.Add(new ListItem(i + ResourceManager.GetString("Minutes", language), i.ToString()));
            }
            // GetTime later reads this "yyyy-MM-dd" text back with DateTime.TryParse.
            beginDate.Text = beginTime.ToString("yyyy-MM-dd");
            beginHour.SelectedValue = beginTime.Hour.ToString("00");
            beginMinute.SelectedValue = beginTime.Minute.ToString("00");
            // A duration of 1 hour 30 minutes selects the continueHour value "1" and the
            // continueMinute value "30".
            continueHour.SelectedValue = duration.Hours.ToString();
            continueMinute.SelectedValue = duration.Minutes.ToString();
        }

        /// <summary>
        /// 由界面得出起止时间；返回提示，无误时为空
        /// </summary>
        internal static string GetTime(TextBox beginDate, DropDownList beginHour, DropDownList beginMinute, DropDownList continueHour, DropDownList continueMinute, out DateTime beginTime, out DateTime endTime, string language)
        {
            // Assigned before the early return, because an out parameter must be set on every
            // path.
            endTime = DateTime.MinValue;
            if (!DateTime.TryParse(beginDate.Text.Trim(), out beginTime))
            {
                return ResourceManager.GetString("DateFromErr", language);
            }
            // Takes only the date part of the text, then adds the selected hour and minute. Hour
            // "09", minute "30" and a duration of 2h 0m give an end time of 11:30.
            beginTime = beginTime.Date.AddHours(int.Parse(beginHour.SelectedValue)).AddMinutes(int.Parse(beginMinute.SelectedValue));
            endTime = beginTime.AddHours(int.Parse(continueHour.SelectedValue)).AddMinutes(int.Parse(continueMinute.SelectedValue));
            // A zero duration gives an end equal to the start, which returns the NullContinueTime
            // hint.
            return endTime > beginTime ? string.Empty : ResourceManager.GetString("NullContinueTime", language);
        }

        /// <summary>
        /// 视频类型和会议布局的选项，同 EditMeetingParametersControl
        /// </summary>
        internal static void LoadParameters(DropDownList videoType, RadioButtonList layout, string language)
        {
            // Video type values run from 1 to 4, labelled with the texts Video1 to Video4.
            for (int i = 1; i <= 4; i++)
            {
                videoType.Items.Add(new ListItem(ResourceManager.GetString("Video" + i, language), i.ToString()));
            }
            // A layout's stored value is its index plus 1, so this order fixes the meaning:
            // "standard" is 1 and "circle" is 6.
            string[] images = { "standard", "share", "free", "L", "FL", "circle" };
            for (int i = 0; i < images.Length; i++)
            {
                layout.Items.Add(new ListItem("<img src='../Images/BJ_" + images[i] + ".gif'/>", (i + 1).ToString()));
            }
        }

        /// <summary>
        /// 保存前的检查：会议名称不重复；非管理员的会议数量（超出转到 AboveLimited.aspx）和参会人数上限，管理员按授权人数；
        /// 启用资源检测时该时段的参会人数总和。update 为 true 时是修改 meetingId 这个会议。返回提示，通过时为空
        /// </summary>
        internal static string CheckMeeting(string meetingName, int attendeeCount, DateTime beginTime, DateTime endTime, int meetingId, bool update, string language)
        {
            // Being static, it reaches the session and response through HttpContext.Current.
            HttpContext context = HttpContext.Current;
            string userName = context.Session["UserName"].ToString();
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            if (update ? !meetingRoomBLL.CheckMeetingNameForUpdate(meetingName, meetingId) : !meetingRoomBLL.CheckMeetingNameForAdd(meetingName))
            {
                return ResourceManager.GetString("MeetingThemeSame", language);
            }
            // Fetched on every call, because both the type "0" branch and the resource check
            // compare against it.
            int limitedAmount = new FunctionListBLL().CheckFunctionLICENSE();
            // For users whose type is not "0", the meeting-count limit applies only when adding,
            // and reaching it redirects to AboveLimited.aspx.
            if (context.Session["UserType"].ToString().Trim() != "0")
            {
                UsersBLL usersBLL = new UsersBLL();
                if (!update && meetingRoomBLL.GetMeetingSumByThisUser(userName) >= usersBLL.GetUserAmountOfMeetingrooms(userName))
                {
                    context.Response.Redirect("AboveLimited.aspx");
                }
                if (attendeeCount > usersBLL.GetUserAttendeeCount(userName))
                {
                    return ResourceManager.GetString("AttendeeCountAboveLimit", language);
                }
            }
            else if (attendeeCount > limitedAmount)
            {
                return ResourceManager.GetString("AttendeeCountAboveLimit", language);
            }
            // With a limit of 100, 80 already booked in the period and a request for 30, the total
            // of 110 is over the limit. Because 100 - 80 = 20 is positive, the hint offers 20. If
            // 100 were already booked, the AdjustSessions hint is returned instead. The update
            // variant is passed meetingId.
            if (new SupervSettingsBLL().GetStartUseResourceDetect())
            {
                string from = beginTime.ToString("yyyy-MM-dd HH:mm:ss"), to = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                int used = update ? meetingRoomBLL.SumBriefForResourceManageUpdate(from, to, meetingId) : meetingRoomBLL.SumBriefForResourceManage(from, to);
                if (attendeeCount + used > limitedAmount)
                {
                    if (limitedAmount - used > 0)
                    {
                        return ResourceManager.GetString("GetLimit", language) + limitedAmount + ResourceManager.GetString("ResetAttendeeCount", language) + (limitedAmount - used) + ResourceManager.GetString("OrAdjustSessions", language);
                    }
                    return ResourceManager.GetString("GetLimit", language) + limitedAmount + ResourceManager.GetString("AdjustSessions", language);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 需要密码时会议密码不能为空，也不能与旁听者密码相同；返回提示，通过时为空
        /// </summary>
        internal static string CheckPasswords(bool needPwd, string roomPwd, string visitorPwd, string language)
        {
            // With needPwd false both checks are skipped. The comparison ignores case, so "Abc"
            // and "aBC" count as the same password.
            if (needPwd && roomPwd == string.Empty)
            {
                return ResourceManager.GetString("NullMeetingPwdMsg", language);
            }
            if (needPwd && roomPwd.ToLower() == visitorPwd.ToLower())
            {
                return ResourceManager.GetString("PwdSameAsVisitorPwd", language);
            }
            return string.Empty;
        }

        /// <summary>
        /// 主持人、会议、旁听者密码各为 MD5（校验用）和 3DES 密文（显示用）；不需要密码时会议和旁听者密码的 MD5 取自
        /// 111111 和 222222，同 MeetingService.AddMeeting
        /// </summary>
        internal static string[] GetPasswords(string adminPwd, string roomPwd, string visitorPwd, bool needPwd, string key)
        {
            EncryptAndDecrypt encryptAndDecrypt = new EncryptAndDecrypt();
            // Without a password, the meeting and visitor MD5 values come from fixed strings,
            // while the ciphertexts still hold whatever text was entered, possibly empty.
            return new string[] { MD5(adminPwd), encryptAndDecrypt.Encrypt(adminPwd, key), MD5(needPwd ? roomPwd : "111111"), encryptAndDecrypt.Encrypt(roomPwd, key),
                MD5(needPwd ? visitorPwd : "222222"), encryptAndDecrypt.Encrypt(visitorPwd, key) };
        }

        private static string MD5(string password)
        {
            // HashPasswordForStoringInConfigFile with MD5 returns 32 hex characters, so Substring
            // keeps the whole hash.
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5").Substring(0, 32);
        }

        /// <summary>
        /// 保存会议时确认高级选项的设置（Flag 由 0 改为 1）；周期性会议的各日期用会议的开始时刻，会议移到最早的一次
        /// </summary>
        internal static void ConfirmPeriodic(int meetingId, DateTime beginTime)
        {
            PeriodicMeetingBLL periodicMeetingBLL = new PeriodicMeetingBLL();
            DateTime firstStartTime = DateTime.MaxValue;
            // Type 0 and type 3 rows keep their NextStartTime. Other types move to that date at
            // the meeting's time of day, so a row at 08:00 with a 14:30 begin time becomes 14:30
            // on the same date. Every row gets Flag 1 and is saved.
            foreach (PeriodicMeeting periodicMeeting in periodicMeetingBLL.GetAllByMeetingId(meetingId))
            {
                if (periodicMeeting.Type != 0 && periodicMeeting.Type != 3)
                {
                    periodicMeeting.NextStartTime = periodicMeeting.NextStartTime.Value.Date + beginTime.TimeOfDay;
                    if (periodicMeeting.NextStartTime.Value < firstStartTime)
                    {
                        firstStartTime = periodicMeeting.NextStartTime.Value;
                    }
                }
                periodicMeeting.Flag = 1;
                periodicMeetingBLL.update(periodicMeeting);
            }
            // firstStartTime is the earliest moved start, or MaxValue if no row of another type
            // exists.
            if (periodicMeetingBLL.CheckIfPeriodicMeeting(meetingId))
            {
                new MeetingRoomBLL().UpdatePeriodicMeeting(meetingId, firstStartTime);
            }
        }

        internal static string GetAttendeeNames(int meetingId)
        {
            string names = string.Empty;
            foreach (Attendees attendee in new AttendeesBLL().GetAttendeesByMeetingId(meetingId))
            {
                // "A, " then "B, " gives "A, B, ", which TrimEnd cuts to "A, B". The result is
                // HTML-encoded because it goes into a label's text.
                names += attendee.Name + ", ";
            }
            return HttpUtility.HtmlEncode(names.TrimEnd(',', ' '));
        }

        internal static string GetCascadeServers(int meetingId)
        {
            string names = string.Empty;
            foreach (Congauth congauth in new CongauthBLL().GetSecondaryServersListByRoomID(meetingId.ToString()))
            {
                names += congauth.Nodename + ", ";
            }
            return HttpUtility.HtmlEncode(names.TrimEnd(',', ' '));
        }

        /// <summary>
        /// 选了级联服务器的会议为级联会议（ChairMan 为 JLROOM）
        /// </summary>
        internal static string GetCascadeFlag(int meetingId)
        {
            // Counts the same secondary-server list that GetCascadeServers shows, so the flag
            // matches what the user picked.
            return new CongauthBLL().GetSecondaryServersListByRoomID(meetingId.ToString()).Count > 0 ? "JLROOM" : string.Empty;
        }

        internal static string GetPeriodic(int meetingId, string language)
        {
            PeriodicMeeting periodicMeeting = new PeriodicMeetingBLL().GetByMeetingId(meetingId);
            // No periodic row means no advanced option is set, and the label shows nothing.
            if (periodicMeeting == null)
            {
                return string.Empty;
            }
            // Type 3 is labelled as a long-time room, and every other type as a periodic meeting.
            return ResourceManager.GetString(periodicMeeting.Type == 3 ? "LongTimeMeetingRoom" : "PeriodicMeeting", language);
        }
    }
}
