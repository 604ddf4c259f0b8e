/*
 * Starts a meeting from the template given by the tempId query value, after checking that it fits
 * the user's and the system's meeting room limits. Page_Load runs CheckMcuResources on every
 * request. If every check passes, it creates the meeting and its attendees under a new random id
 * and redirects to SendNotice.aspx; otherwise it shows why and may offer the edit link.
 * lbtEdit_Click instead copies the template into a temporary record and its attendees, then opens
 * MeetingTemplate.aspx on it. Both paths store the new id in Session["NewMeetingID"], which the
 * attendees control reads, and room counts come from the template's Brief field.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class CheckAttendeesCountControl : System.Web.UI.UserControl
    {
        string language, userName;
        int templateId, userType, departId;
        int backFlag;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // tempId and backFlag must be numeric query values. backFlag is only passed on to
            // MeetingTemplate.aspx by lbtEdit_Click.
            templateId = int.Parse(Request.QueryString["tempId"].ToString());
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());
            userType = int.Parse(Session["UserType"].ToString());
            // The Rank session value is used as the department id saved with the new meeting.
            departId = int.Parse(Session["Rank"].ToString());
            ShowText(language);
            // This runs on postbacks too, so a click on lbtEdit reaches its handler only when the
            // check fails again. If the check now passes, the page redirects to SendNotice first.
            CheckMcuResources();
        }
        /// <summary>
        /// 显示界面文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            this.lblMeetingAdd.Text = ResourceManager.GetString("AddMeeting", userlanguage);
            this.lblHint.Text = ResourceManager.GetString("AboveLimitedAmountOfMeetingrooms", userlanguage);
            this.lbtEdit.Text = ResourceManager.GetString("Edit", userlanguage);
            this.lbtEdit.ToolTip = ResourceManager.GetString("ClickToEditTemplate", userlanguage);
        }

        /// <summary>
        /// 检查系统能否创建模板中的会议
        /// </summary>
        protected void CheckMcuResources()
        {
            Boolean flag = true;
            int limitedAmountOfMeetingrooms, selfUsedMeetingrooms, selectedAmountOfMeetingrooms;
            DateTime beginDateTime, endDateTime;
            FunctionListBLL functionListBLL = new FunctionListBLL();
            limitedAmountOfMeetingrooms = functionListBLL.CheckFunctionLICENSE();

            MeetingTemplateBLL meetingTemplateBLL = new MeetingTemplateBLL();
            MeetingTemplate meetingTemplate = new MeetingTemplate();
            meetingTemplate = meetingTemplateBLL.GetById(templateId.ToString());

            TimeSpan beginMeetingTime, endMeetingTime, spanMeetingTime;
            // Only the time between the template's BeginTime and EndTime is kept: both become tick
            // counts, are subtracted and made positive with Duration. For 09:00 to 10:30 the span
            // is 1:30, so the window checked runs from now to now plus 1 hour 30 minutes. Only the
            // Hours and Minutes parts are added, so a 25:30 span adds 1 hour 30 minutes.
            beginMeetingTime = new TimeSpan(DateTime.Parse(meetingTemplate.BeginTime.ToString()).Ticks);
            endMeetingTime = new TimeSpan(DateTime.Parse(meetingTemplate.EndTime.ToString()).Ticks);
            spanMeetingTime = endMeetingTime.Subtract(beginMeetingTime).Duration();
            beginDateTime = DateTime.Now;
            endDateTime = DateTime.Now.AddHours(spanMeetingTime.Hours).AddMinutes(spanMeetingTime.Minutes);

            // Brief holds the number of rooms the template asks for and must parse as an integer.
            selectedAmountOfMeetingrooms = int.Parse(meetingTemplate.Brief.ToString());

            // A user type other than 0 is checked against its own quota from GetUserAttendeeCount,
            // and type 0 against the licence total from CheckFunctionLICENSE. Either failure sets
            // the hint and shows the edit link.
            if (userType != 0)
            {
                //如果用户不是管理员，则检查用户的已有资源
                UsersBLL usersBLL = new UsersBLL();
                selfUsedMeetingrooms = usersBLL.GetUserAttendeeCount(userName);

                if (selectedAmountOfMeetingrooms > selfUsedMeetingrooms)
                {
                    this.lblHint.Text = ResourceManager.GetString("AboveLimitedUserAttendeeCount", language);
                    this.lbtEdit.Visible = true;
                    flag = false;
                }
            }
            else
            {
                if (selectedAmountOfMeetingrooms > limitedAmountOfMeetingrooms)
                {
                    this.lblHint.Text = ResourceManager.GetString("AboveLimitedUserAttendeeCount", language);
                    this.lbtEdit.Visible = true;
                    flag = false;
                }
            }

            SupervSettingsBLL supervSettingsBLL = new SupervSettingsBLL();
            // When resource detection is on, rooms already booked in the window are added to the
            // request and compared with the licence total, and this hint replaces any hint set
            // above. With a limit of 100 and 80 booked, asking for 30 gives 110, which is over the
            // limit, so the hint offers the remaining 20 with the edit link. With 100 booked
            // nothing remains, so only adjusting sessions is suggested and the edit link is
            // hidden.
            if (supervSettingsBLL.GetStartUseResourceDetect())
            {
                MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
                // The booked sum is fetched again for each use, up to three times, with the same
                // window formatted as yyyy-MM-dd HH:mm:ss.
                if ((selectedAmountOfMeetingrooms + meetingRoomBLL.SumBriefForResourceManage(beginDateTime.ToString("yyyy-MM-dd HH:mm:ss"), endDateTime.ToString("yyyy-MM-dd HH:mm:ss"))) > limitedAmountOfMeetingrooms)
                {
                    if ((limitedAmountOfMeetingrooms - meetingRoomBLL.SumBriefForResourceManage(beginDateTime.ToString("yyyy-MM-dd HH:mm:ss"), endDateTime.ToString("yyyy-MM-dd HH:mm:ss"))) > 0)
                    {
                        this.lblHint.Text = ResourceManager.GetString("GetLimit", language) + limitedAmountOfMeetingrooms + ResourceManager.GetString("ResetAttendeeCount", language) + (limitedAmountOfMeetingrooms - meetingRoomBLL.SumBriefForResourceManage(beginDateTime.ToString("yyyy-MM-dd HH:mm:ss"), endDateTime.ToString("yyyy-MM-dd HH:mm:ss"))) + ResourceManager.GetString("OrAdjustSessions", language);
                        this.lbtEdit.Visible = true;
                    }
                    else
                    {
                        this.lblHint.Text = ResourceManager.GetString("GetLimit", language) + limitedAmountOfMeetingrooms + ResourceManager.GetString("AdjustSessions", language);
                        this.lbtEdit.Visible = false;
                    }
                    flag = false;
                }
            }
            // The meeting is created only when no check cleared the flag. The meeting row is added
            // before its attendees are copied.
            if (flag)
            {
                CreateRandom Rand = new CreateRandom();
                // getRandom is called with bounds 100000 and 999999 to give a six-digit id.
                int meetingId = Rand.getRandom(100000, 999999);
                Session["NewMeetingID"] = meetingId;
                this.AddMeeting(templateId, meetingId);
                this.LoadAttendeesTemplate(templateId, meetingId);
                Response.Redirect("SendNotice.aspx?meetingId=" + meetingId + "&flag=1");
            }
        }

        /// <summary>
        /// Creates the meeting row for meetingId from the template, with a window starting now and
        /// lasting the template's span, worked out as in CheckMcuResources. Three six-character
        /// passwords are taken from the start of new GUIDs, which are hex digits. Each is kept both
        /// as an MD5 hash and as an encrypted copy from EncryptAndDecrypt.
        /// </summary>
        public void AddMeeting(int templateId, int meetingId)
        {
            string passwordForRead, passwordForWrite, strSalt, whiteBoardPassword;
            string EnpasswordForRead, EnpasswordForWrite, strEnSalt, EnwhiteBoardPassword, EnapplicationPassword;
            MeetingTemplateBLL meetingTemplateBLL = new MeetingTemplateBLL();
            MeetingTemplate meetingTemplate = new MeetingTemplate();
            meetingTemplate = meetingTemplateBLL.GetById(templateId.ToString());
        /***********Md5加密只读密码**********/
            passwordForRead = Guid.NewGuid().ToString().Substring(0, 6);
            strSalt = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(passwordForRead, "MD5");
            strSalt = strSalt.Substring(0, 32);
        /***********Des加密只读密码，用来显示**********/
            EncryptAndDecrypt encryptAndDecrypt = new EncryptAndDecrypt();
            EnpasswordForRead = encryptAndDecrypt.Encrypt(passwordForRead, "<DesKey>");
        /***********Md5加密二读密码**********/
            passwordForWrite = Guid.NewGuid().ToString().Substring(0, 6);
            whiteBoardPassword = Guid.NewGuid().ToString().Substring(0, 6);
            strEnSalt = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(passwordForWrite, "MD5");
            strEnSalt = strEnSalt.Substring(0, 32);
            EnwhiteBoardPassword = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(whiteBoardPassword, "MD5");
            EnwhiteBoardPassword = EnwhiteBoardPassword.Substring(0, 32);
        /***********Des加密二读密码，用来显示**********/
            EnpasswordForWrite = encryptAndDecrypt.Encrypt(passwordForWrite, "<DesKey>");
            EnapplicationPassword = encryptAndDecrypt.Encrypt(whiteBoardPassword, "<DesKey>");

            TimeSpan beginMeetingTime, endMeetingTime, spanMeetingTime;
            beginMeetingTime = new TimeSpan(DateTime.Parse(meetingTemplate.BeginTime.ToString()).Ticks);
            endMeetingTime = new TimeSpan(DateTime.Parse(meetingTemplate.EndTime.ToString()).Ticks);
            spanMeetingTime = endMeetingTime.Subtract(beginMeetingTime).Duration();
            DateTime beginDateTime = DateTime.Now;
            DateTime endDateTime = DateTime.Now.AddHours(spanMeetingTime.Hours).AddMinutes(spanMeetingTime.Minutes);

            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            // Brief, Bandwidth, EveryOne, MeetingType and Scene are template values parsed to
            // integers here, so each must hold a number.
            meetingRoomBLL.AddMeetingRoom(meetingId, meetingTemplate.MeetingName, strSalt, EnpasswordForRead, strEnSalt, EnpasswordForWrite, EnwhiteBoardPassword, EnapplicationPassword, meetingTemplate.ChairMan, meetingTemplate.Members, int.Parse(meetingTemplate.EveryOne.ToString()), beginDateTime, endDateTime, 
                int.Parse(meetingTemplate.Brief.ToString()), int.Parse(meetingTemplate.Bandwidth.ToString()), meetingTemplate.VideoCount, meetingTemplate.Videocfg, userName, departId, int.Parse(meetingTemplate.MeetingType), int.Parse(meetingTemplate.Scene.ToString()));
        }

        /// <summary>
        /// Builds the same passwords and time window as AddMeeting but writes them to a temporary
        /// template record through MeetingTempBLL, without meeting id, chairman or department.
        /// lbtEdit_Click finds that record afterwards by user name.
        /// </summary>
        public void LoadTemplate(int templateId)
        {
            string passwordForRead, passwordForWrite, strSalt, whiteBoardPassword;
            string EnpasswordForRead, EnpasswordForWrite, strEnSalt, EnwhiteBoardPassword, EnapplicationPassword;
            MeetingTemplateBLL meetingTemplateBLL = new MeetingTemplateBLL();
            MeetingTemplate meetingTemplate = new MeetingTemplate();
            meetingTemplate = meetingTemplateBLL.GetById(templateId.ToString());
        /***********Md5加密只读密码**********/
            passwordForRead = Guid.NewGuid().ToString().Substring(0, 6);
            strSalt = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(passwordForRead, "MD5");
            strSalt = strSalt.Substring(0, 32);
        /***********Des加密只读密码，用来显示**********/
            EncryptAndDecrypt encryptAndDecrypt = new EncryptAndDecrypt();
            EnpasswordForRead = encryptAndDecrypt.Encrypt(passwordForRead, "<DesKey>");
        /***********Md5加密二读密码**********/
            passwordForWrite = Guid.NewGuid().ToString().Substring(0, 6);
            whiteBoardPassword = Guid.NewGuid().ToString().Substring(0, 6);
            strEnSalt = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(passwordForWrite, "MD5");
            strEnSalt = strEnSalt.Substring(0, 32);
            EnwhiteBoardPassword = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(whiteBoardPassword, "MD5");
            EnwhiteBoardPassword = EnwhiteBoardPassword.Substring(0, 32);
        /***********Des加密二读密码，用来显示**********/
            EnpasswordForWrite = encryptAndDecrypt.Encrypt(passwordForWrite, "<DesKey>");
            EnapplicationPassword = encryptAndDecrypt.Encrypt(whiteBoardPassword, "<DesKey>");

            TimeSpan beginMeetingTime, endMeetingTime, spanMeetingTime;
            beginMeetingTime = new TimeSpan(DateTime.Parse(meetingTemplate.BeginTime.ToString()).Ticks);
            endMeetingTime = new TimeSpan(DateTime.Parse(meetingTemplate.EndTime.ToString()).Ticks);
            spanMeetingTime = endMeetingTime.Subtract(beginMeetingTime).Duration();
            DateTime beginDateTime = DateTime.Now;
            DateTime endDateTime = DateTime.Now.AddHours(spanMeetingTime.Hours).AddMinutes(spanMeetingTime.Minutes);

            MeetingTempBLL meetingTempBLL = new MeetingTempBLL();
            meetingTempBLL.AddMeetingTemp(meetingTemplate.MeetingName, strSalt, EnpasswordForRead, strEnSalt, EnpasswordForWrite, EnwhiteBoardPassword, EnapplicationPassword, meetingTemplate.Members, int.Parse(meetingTemplate.EveryOne.ToString()), beginDateTime, endDateTime,
                int.Parse(meetingTemplate.Brief.ToString()), int.Parse(meetingTemplate.Bandwidth.ToString()), meetingTemplate.VideoCount, meetingTemplate.Videocfg, userName, int.Parse(meetingTemplate.MeetingType), int.Parse(meetingTemplate.Scene.ToString()));
        }

        /// <summary>
        /// Copies every attendee of the template into the meeting given by meetingId, keeping
        /// contact id, name, telephone, email and attendee type, and setting Type to 1 on each
        /// copy. An empty template list adds no attendees.
        /// </summary>
        protected void LoadAttendeesTemplate(int templateId, int meetingId)
        {
            AttendeesTemplateBLL attendeesTemplateBLL = new AttendeesTemplateBLL();
            IList attendeesTemplateSet = attendeesTemplateBLL.GetByTemplateId(templateId);
            AttendeesBLL attendeesBLL = new AttendeesBLL();
            Attendees attendee;

            foreach(AttendeesTemplate attendeesTemplate in attendeesTemplateSet)
            {
                attendee = new Attendees();
                attendee.Meetingid = meetingId;
                attendee.Contactid = attendeesTemplate.Contactid;
                attendee.Name = attendeesTemplate.Name;
                attendee.Telephone = attendeesTemplate.Telephone;
                attendee.Email = attendeesTemplate.Email;
                attendee.AttendeeType = attendeesTemplate.AttendeeType;
                attendee.Type = 1;
                attendeesBLL.add(attendee);
            }
        }

        /// <summary>
        /// Reached only when CheckMcuResources has failed on this postback. A new meeting id is
        /// stored in the session and the template attendees are copied under it before the edit
        /// page opens. The temporary template record is then found again with GetEditMeetingTemp by
        /// user name to get its Tempid.
        /// </summary>
        protected void lbtEdit_Click(object sender, EventArgs e)
        {
            int meetingId;
            CreateRandom Rand = new CreateRandom();
            meetingId = Rand.getRandom(100000, 999999);
            Session["NewMeetingID"] = meetingId;
            this.LoadTemplate(templateId);
            this.LoadAttendeesTemplate(templateId, meetingId);
            MeetingTempBLL meetingTempBLL = new MeetingTempBLL();
            int newTempId = meetingTempBLL.GetEditMeetingTemp(userName).Tempid;
            Response.Redirect("MeetingTemplate.aspx?tempId=" + newTempId + "&backFlag=" + backFlag);
        }
    }
}
