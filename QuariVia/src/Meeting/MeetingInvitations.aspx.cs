/*
 * Sends meeting invitation e-mails for the meeting named in the query string. Page_Load reads the
 * language and meeting ID on every request, postbacks included, so btnSend_Click can use them. It
 * also hides the form when no mail server is set up. On send, LoadNotificationForClient builds the
 * plain-text meeting details and a join link is appended. The text is then turned into an HTML
 * body and sent with the stored SMTP settings, and the outcome is shown in lblHint.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SuperVComponents;
using BLL;

namespace QuariVia.Meeting
{
    /// <summary>
    /// 邀请函窗口
    /// </summary>
    public partial class MeetingInvitations : System.Web.UI.Page
    {
        private string language;
        private int meetingId;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both query values must be present and meetingId must parse as an int, or the request
            // fails before anything is shown.
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            CheckEmailServer();
            ShowText(language);
        }

        /// <summary>
        /// 判断邮件服务器是否为空
        /// </summary>
        private void CheckEmailServer()
        {
            MailServerBLL mailServerBLL = new MailServerBLL();
            // Without a configured mail server, the invitation panel is hidden and a localized
            // hint is shown in its place.
            if (!mailServerBLL.CheckMailServer())
            {
                panelMeetingInvitations.Visible = false;
                lblEmailServerHint.Text = ResourceManager.GetString("MailServerNull", language);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblMeetingInvitationsHint.Text = ResourceManager.GetString("MeetingInvitationsHint", userlanguage);
            btnSend.Text = ResourceManager.GetString("Invite", userlanguage);
            btnExit.Text = ResourceManager.GetString("VoteExit", userlanguage);
            rfvEmail.ErrorMessage = ResourceManager.GetString("AttendeeEmailNull", userlanguage);
        }

        /// <summary>
        /// Builds the invitation one line at a time, each line ending in \r\n so the sender can
        /// turn it into &lt;br&gt;. The welcome and meeting ID lines are always there; if no room
        /// is found for the ID, only those two lines are returned. Otherwise the theme and the time
        /// range as Begin---End follow. A password line comes last: the decrypted stored password,
        /// or the localized Without text when NeedPassword is false.
        /// </summary>
        private string LoadNotificationForClient(int meetingId)
        {
            string strSendText;
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            Model.MeetingRoom ModelMeetingRoom = new Model.MeetingRoom();
            ModelMeetingRoom = meetingRoomBLL.GetById(meetingId.ToString());
            EncryptAndDecrypt encryptAndDecrypt = new EncryptAndDecrypt();
            strSendText = ResourceManager.GetString("WelcomeToMeeting", language) + "\r\n";
            strSendText = strSendText + ResourceManager.GetString("MeetingID", language) + ResourceManager.GetString("Colon", language) + meetingId + "\r\n";
            if (ModelMeetingRoom == null)
            {
                return strSendText;
            }
            strSendText = strSendText + ResourceManager.GetString("MeetingTheme", language) + ResourceManager.GetString("Colon", language) + ModelMeetingRoom.MeetingName + "\r\n";
            strSendText = strSendText + ResourceManager.GetString("MeetingTime", language) + ResourceManager.GetString("Colon", language) + ModelMeetingRoom.BeginTime + "---" + ModelMeetingRoom.EndTime + "\r\n";
            if (meetingRoomBLL.NeedPassword(meetingId))
            {
                strSendText = strSendText + ResourceManager.GetString("MeetingPwd", language) + ResourceManager.GetString("Colon", language) + encryptAndDecrypt.Decrypt(ModelMeetingRoom.RoomPwd.ToString().Trim(), "<DesKey>") + "\r\n";
            }
            else
            {
                strSendText = strSendText + ResourceManager.GetString("MeetingPwd", language) + ResourceManager.GetString("Colon", language) + ResourceManager.GetString("Without", language) + "\r\n";
            }
            return strSendText;
        }

        protected void btnSend_Click(object sender, EventArgs e)
        {
            string emailTo;
            string defaultUrl;
            string hintText;

            SupervSettingsBLL torletroSettingBLL = new SupervSettingsBLL();
            defaultUrl = torletroSettingBLL.GetDefaultUrl();
            // Joins the base URL and the page path with exactly one slash. A base of x/app becomes
            // x/app/Meeting/ShowInfo.aspx?meetingId=7, while x/app/ only gets
            // Meeting/ShowInfo.aspx?meetingId=7 appended.
            if (defaultUrl.Substring(defaultUrl.Length - 1, 1) != "/")
            {
                defaultUrl = defaultUrl + "/Meeting/ShowInfo.aspx?meetingId=" + meetingId;
            }
            else
            {
                defaultUrl = defaultUrl + "Meeting/ShowInfo.aspx?meetingId=" + meetingId;
            }

            // The URL appears twice: as the anchor target, and as plain text on its own line after
            // the CanNotOpenHint text.
            hintText = this.LoadNotificationForClient(meetingId) + "<a href=" + defaultUrl + ">" + ResourceManager.GetString("ClickToJoinMeeting", language)
                + "</a>&nbsp;&nbsp;&nbsp;" + ResourceManager.GetString("CanNotOpenHint", language) + "\r\n"
                + defaultUrl + "\r\n"
                + ResourceManager.GetString("DoNotReply", language);
            // ASCII and full-width semicolons both become commas, so "a@x;b@y；c@z" is passed on as
            // "a@x,b@y,c@z".
            emailTo = txtEmail.Text.Trim().Replace(";", ",").Replace("；", ",");
            MailServerBLL mailServerBll = new MailServerBLL();
            Model.MailServer mailServiceModel = new Model.MailServer();
            EncryptAndDecrypt encryptAndDecrypt = new EncryptAndDecrypt();
            // When no mail server is configured, nothing is sent and lblHint keeps its previous
            // text.
            if (mailServerBll.CheckMailServer())
            {
                mailServiceModel = mailServerBll.GetMailServer();

                EmailParms emailParms = new EmailParms();
                emailParms.EmailSubject = ResourceManager.GetString("InformTitle", language);
                // Single quotes are removed and line breaks become <br>, because the body is sent
                // as HTML.
                emailParms.EmailBody = hintText.Replace("'", "").Replace("\r\n", "<br>");
                emailParms.FromEmailAddress = mailServiceModel.MailAddress;
                emailParms.ToEmailAddress = emailTo;
                emailParms.FromEmailPassword = encryptAndDecrypt.Decrypt(mailServiceModel.Password.ToString().Trim(), "<DesKey>");
                emailParms.EmailPersonName = "TorleTro Conference";
                emailParms.EmailHostName = mailServiceModel.SmtpServer.ToString();
                // The port is fixed at 25 and only the host name comes from the stored settings.
                // SSL is switched on only when that host equals the one compared below, ignoring
                // case.
                emailParms.EmailPort = 25;
                emailParms.isBodyHtml = true;
                //判断SMTP服务器是否为gmail
                if (mailServiceModel.SmtpServer.ToString().ToLower() == "smtp.gmail.com")
                {
                    emailParms.isEnableSsl = true;
                }
                else
                {
                    emailParms.isEnableSsl = false;
                }                
                emailParms.EncodingType = "UTF8";
                emailParms.EmailPriority = "high";
                try
                {
                    SendMail.SendingEmail(emailParms);
                    lblHint.Text = ResourceManager.GetString("SendMailSucceed", language);
                }
                catch
                {
                    // Any exception from sending is reported only as the localized failure
                    // message; its details are not kept.
                    lblHint.Text = ResourceManager.GetString("SendMailFail", language);
                }
            }
        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            // Only sets the page title to CloseWindow; this server code does not close the window
            // itself.
            this.Title = "CloseWindow"; 
        }
    }
}
