/*
 * Builds and sends a meeting notice. On first load it fills the attendee-type list, binds the
 * meeting's attendees and composes the notice text from the meeting record. The query-string flag
 * picks an invitation, change or cancellation opening. Page_Load runs on every request and must
 * set language, userName, meetingId and flag before any handler runs, because the handlers read
 * those fields and the fields are not kept between requests. Changing the attendee type rebuilds
 * the text so its password lines fit the chosen type. Sending joins the checked rows' emails into
 * one address string, may queue instant messages for checked rows stored as AttendeeType2, and
 * mails the textbox text through the configured mail server.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
using Model;
using System.Security.Cryptography;

namespace QuariVia.Controls
{
    /// <summary>
    /// MeetingNoticeControl控件是用于发送会议通知的控件。
    /// </summary>
    public class MeetingNoticeControl : System.Web.UI.UserControl
    {
        //解密密码所用的密钥
        private const string EncryptionKey = "<DesKey>";

        /// <summary>
        /// Resource language code, set on every request from InitLanguage and used by every
        /// resource lookup in this control.
        /// </summary>
        private string language;
        //当前登陆成功的用户，必须为高级用户或初级用户
        private string userName;
        //通过会议信息页面传递的会议id（已经增加）
        private int meetingId;
        //通过会议信息页面传递的会议通知类型
        private int flag;

        //被JavaScript引用相关
        public string select;
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;
        //正在发送邮件，请稍候，还需XX秒
        public string waitingHint;
        /// <summary>
        /// Rebuilt on every load, postbacks included, from the meeting's maximum attendee count.
        /// For example, a maximum of 8 gives Attendees.aspx?count=8&amp;flag= followed by the
        /// numeric value of InviteAttendeeTab4.
        /// </summary>
        public string iframeUrl;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label lblMeetingAdd;
        protected System.Web.UI.WebControls.Label lblSendNotice;
        protected System.Web.UI.WebControls.Label lblAttendeeType;
        protected System.Web.UI.WebControls.DropDownList drpUserType;
        protected System.Web.UI.WebControls.Label lblContent;
        protected System.Web.UI.WebControls.TextBox txtContent;
        protected System.Web.UI.WebControls.Label lblAttendees;
        protected System.Web.UI.WebControls.HyperLink hlkAttendee;
        protected AjaxControlToolkit.ModalPopupExtender hlkAttendee_ModalPopupExtender;
        protected System.Web.UI.WebControls.ListView lvAttendeeList;
        protected System.Web.UI.WebControls.CheckBox chkSendIMNotice;
        protected System.Web.UI.WebControls.Button btnSend;
        protected System.Web.UI.WebControls.Button btnSelectAll;
        protected System.Web.UI.WebControls.Button btnClearAll;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.Label lblHint;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Panel Panel3;
        protected System.Web.UI.WebControls.Label lblInviteAttendee;
        protected System.Web.UI.UpdatePanel UpdatePanel3;
        protected System.Web.UI.WebControls.ImageButton ibtShut;

        /// <summary>
        /// 页面加载事件。
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The null test comes first, so ToString is never called on a missing user name. A
            // blank name, or a UserType other than "0" or "1", also sends the user to the login
            // page.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1")))
            {
                // Response.Redirect with one argument ends the response, so none of the code below
                // runs for a rejected user.
                Response.Redirect("~/Login.aspx");
            }
            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Both ids are re-parsed from the query string on every request, postbacks included,
            // because plain fields do not survive between requests. int.Parse throws if either
            // value is absent or not a number.
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            flag = int.Parse(Request.QueryString["flag"]);

            ShowText(language);
            txtContent.Focus();
            UsersBLL bllUsers = new UsersBLL();
            // Recomputed on every request, so the IM option is offered only while the BLL reports
            // that the current user may use it.
            chkSendIMNotice.Visible = bllUsers.CheckUserEnabledUseStructure(userName);
            // Done only on the first request: after that the list items, the binding and the text
            // are restored from view state. Repeating the work on a postback would add the type
            // items a second time and overwrite any edits the user made to the notice.
            if (!IsPostBack)
            {
                LoadData(meetingId);
                BindData(meetingId);
                // Must run after LoadData, because LoadNotification reads
                // drpUserType.SelectedValue. On first load nothing is chosen yet, so the first
                // item, AttendeeType1, counts as selected.
                LoadNotification(flag, meetingId);
            }
            MeetingRoomBLL bllMeetingRoom = new MeetingRoomBLL();
            iframeUrl = "Attendees.aspx?count=" + bllMeetingRoom.GetMaxAttendeesCount(meetingId) + "&flag=" + (int)SuperVComponents.Utilities.InviteAttendeeTab.InviteAttendeeTab4; 
        }

        //显示相关信息
        private void ShowText(string userlanguage)
        {
            //JavaScript相关的资源文件显示
            select = SuperVComponents.ResourceManager.GetString("Select", userlanguage);
            name = SuperVComponents.ResourceManager.GetString("Name", userlanguage);
            email = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            telephone = SuperVComponents.ResourceManager.GetString("Telephone", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoInvitedAttendees", userlanguage);
            waitingHint = SuperVComponents.ResourceManager.GetString("SendingEmailWait", userlanguage);
            // ShowText runs on every request, so label text always follows the current language
            // value, even on postbacks.
            lblMeetingAdd.Text = SuperVComponents.ResourceManager.GetString("AddMeeting", userlanguage);
            lblSendNotice.Text = SuperVComponents.ResourceManager.GetString("SendNotice", userlanguage);
            lblContent.Text = SuperVComponents.ResourceManager.GetString("InformContent", userlanguage);
            lblAttendeeType.Text = SuperVComponents.ResourceManager.GetString("AttendeeType", userlanguage);
            lblAttendees.Text = SuperVComponents.ResourceManager.GetString("InvitedAttendees", userlanguage);
            btnSend.Text = SuperVComponents.ResourceManager.GetString("Send", userlanguage);
            btnSelectAll.Text = SuperVComponents.ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = SuperVComponents.ResourceManager.GetString("ClearAll", userlanguage);
            btnBack.Text = SuperVComponents.ResourceManager.GetString("NoSend", userlanguage);
            hlkAttendee.Text = SuperVComponents.ResourceManager.GetString("InviteAttendees", userlanguage);
            lblInviteAttendee.Text = SuperVComponents.ResourceManager.GetString("InviteAttendees", userlanguage);
            chkSendIMNotice.Text = SuperVComponents.ResourceManager.GetString("SendIMNotice", userlanguage);
        }

        //下拉列表初始化
        private void LoadData(int meetingId)
        {
            MeetingRoomBLL bllMeetingRoom = new MeetingRoomBLL();
            // The visitor type, AttendeeType3, is offered only when the meeting needs a password.
            // Both branches start with the ordinary attendee item, which becomes the default
            // selection.
            if (bllMeetingRoom.NeedPassword(meetingId))
            {
                drpUserType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("OrdiAttendee", language).ToString(), ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType1).ToString()));
                drpUserType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Chairman", language).ToString(), ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType2).ToString()));
                drpUserType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Visitor", language).ToString(), ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType3).ToString()));
            }
            else
            {
                drpUserType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("OrdiAttendee", language).ToString(), ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType1).ToString()));
                drpUserType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Chairman", language).ToString(), ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType2).ToString()));
            }
        }

        //数据绑定
        private void BindData(int meetingId)
        {
            AttendeesBLL bllAttendees = new AttendeesBLL();
            lvAttendeeList.DataSource = bllAttendees.GetAttendeesByMeetingId(meetingId);
            // The ID key makes each row's attendee id available through DataKeys[row].
            // btnSend_Click looks attendees up by that index, so keys and items must come from the
            // same binding.
            lvAttendeeList.DataKeyNames = new string[] { "ID" };
            lvAttendeeList.DataBind();
        }

        //显示通知信息
        private void LoadNotification(int noticeType, int meetingId)
        {
            MeetingRoomBLL bllMeetingRoom = new MeetingRoomBLL();
            MeetingRoom meetingRoom = new MeetingRoom();
            // The MeetingRoom created above is replaced by the result of this lookup, which takes
            // the id as a string.
            meetingRoom = bllMeetingRoom.GetById(meetingId.ToString());
            SuperVComponents.EncryptAndDecrypt decrypt = new SuperVComponents.EncryptAndDecrypt();

            //被邀请人通知
            if (noticeType == (int)SuperVComponents.Utilities.InformType.InformTypeMeetingInvite)
            {
                txtContent.Text = SuperVComponents.ResourceManager.GetString("WelcomeToMeeting", language) + "\r\n";
            }
            //会议变更通知
            else if (noticeType == (int)SuperVComponents.Utilities.InformType.InformTypeMeetingChange)
            {
                txtContent.Text = SuperVComponents.ResourceManager.GetString("MeetingChange", language) + "\r\n";
            }
            //会议取消通知
            else
            {
                // Any flag that is neither the invite value nor the change value takes this
                // branch, not only a cancellation value.
                txtContent.Text = SuperVComponents.ResourceManager.GetString("MeetingCancel", language) + "\r\n";
            }
            // Each line is a label, the localized colon, a value and CRLF. For meeting 42 this
            // line is the MeetingID text, the Colon text, then 42. btnSend_Click later turns each
            // CRLF into <br> for the HTML mail.
            txtContent.Text += SuperVComponents.ResourceManager.GetString("MeetingID", language) + SuperVComponents.ResourceManager.GetString("Colon", language).ToString() + meetingRoom.Meetingid.ToString() + "\r\n";
            txtContent.Text += SuperVComponents.ResourceManager.GetString("MeetingTheme", language) + SuperVComponents.ResourceManager.GetString("Colon", language).ToString() + meetingRoom.MeetingName.ToString() + "\r\n";
            // The start and end times are joined by three hyphens, each in its default ToString
            // form.
            txtContent.Text += SuperVComponents.ResourceManager.GetString("MeetingTime", language) + SuperVComponents.ResourceManager.GetString("Colon", language).ToString() + meetingRoom.BeginTime.ToString() + "---" + meetingRoom.EndTime.ToString() + "\r\n";
            // A visitor gets the decrypted visitor password. Any other type gets the decrypted
            // room password when NeedPassword is true, and the Without text when it is not.
            if (drpUserType.SelectedValue == ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType3).ToString())
            {
                // Stored passwords are decrypted with the same EncryptionKey that btnSend_Click
                // uses for the mail server password.
                txtContent.Text += SuperVComponents.ResourceManager.GetString("VisitorPwd", language) + SuperVComponents.ResourceManager.GetString("Colon", language).ToString() + decrypt.Decrypt(meetingRoom.VisitorPwd.ToString().Trim(), EncryptionKey) + "\r\n";
            }
            else
            {
                if (bllMeetingRoom.NeedPassword(meetingId))
                {
                    txtContent.Text += SuperVComponents.ResourceManager.GetString("MeetingPwd", language) + SuperVComponents.ResourceManager.GetString("Colon", language).ToString() + decrypt.Decrypt(meetingRoom.RoomPwd.ToString().Trim(), EncryptionKey) + "\r\n";
                }
                else
                {
                    txtContent.Text += SuperVComponents.ResourceManager.GetString("MeetingPwd", language) + SuperVComponents.ResourceManager.GetString("Colon", language).ToString() + SuperVComponents.ResourceManager.GetString("Without", language).ToString() + "\r\n";
                }
            }
            // This is a separate check, not an else branch, so a chairman's text carries both the
            // meeting-password line and the chairman password.
            if (drpUserType.SelectedValue == ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType2).ToString())
            {
                txtContent.Text += SuperVComponents.ResourceManager.GetString("ChairmanPwd", language) + SuperVComponents.ResourceManager.GetString("Colon", language).ToString() + decrypt.Decrypt(meetingRoom.AdminPwd.ToString().Trim(), EncryptionKey) + "\r\n";
            }
        }

        /// <summary>
        /// Builds the '#'-separated payload that is passed to AddIMShortMessage. A change notice
        /// gives LinkRun_Modify, then name, id, begin time, decrypted room password and isConstru.
        /// Any other notice gives LinkRun_Inform, with the begin time placed before the name.
        /// Example: a change notice for meeting 42 named Review whose ChairMan is not JLROOM gives
        /// LinkRun_Modify#Review#42#, then the begin time, the room password and #0. The visitor
        /// branches return an empty string, but btnSend_Click never calls this method while the
        /// visitor type is selected.
        /// </summary>
        private string LoadIMNotification(int noticeType, int meetingId)
        {
            MeetingRoomBLL bllMeetingRoom = new MeetingRoomBLL();
            MeetingRoom meetingRoom = new MeetingRoom();
            meetingRoom = bllMeetingRoom.GetById(meetingId.ToString());
            SuperVComponents.EncryptAndDecrypt decrypt = new SuperVComponents.EncryptAndDecrypt();
            string constructure;
            int isConstru;
            // isConstru is 2 only when ChairMan equals JLROOM exactly (case-sensitive), and 0
            // otherwise. It is the last field in both payload formats.
            if (meetingRoom.ChairMan == "JLROOM")
            {
                isConstru = 2;
            }
            else
            {
                isConstru = 0;
            }
            //会议变更通知
            if (noticeType == (int)SuperVComponents.Utilities.InformType.InformTypeMeetingChange)
            {
                if (drpUserType.SelectedValue == ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType3).ToString())
                {
                    constructure = string.Empty;
                }
                else
                {
                    constructure = "LinkRun_Modify#" + meetingRoom.MeetingName.ToString() + "#" + meetingId + "#" + meetingRoom.BeginTime.ToString() + "#" + decrypt.Decrypt(meetingRoom.RoomPwd.ToString().Trim(), EncryptionKey) + "#" + isConstru;
                }
            }
            else
            {
                if (drpUserType.SelectedValue == ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType3).ToString())
                {
                    constructure = string.Empty;
                }
                else
                {
                    constructure = "LinkRun_Inform#" + meetingRoom.BeginTime.ToString() + "#" + meetingRoom.MeetingName.ToString() + "#" + meetingId + "#" + decrypt.Decrypt(meetingRoom.RoomPwd.ToString().Trim(), EncryptionKey) + "#" + isConstru;
                }
            }
            return constructure;
        }

        //下拉列表中的用户类型
        protected void drpUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole text from the meeting record, which discards anything the user
            // typed into txtContent.
            LoadNotification(flag, meetingId);
        }

        //选中全部按钮
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int row = 0; row <= lvAttendeeList.Items.Count - 1; row++)
            {
                // Every item template must contain a CheckBox with the id CheckBoxSelectAllItems;
                // this loop and the ones in btnClearAll_Click and btnSend_Click all depend on it.
                CheckBox cbxSelect = (CheckBox)lvAttendeeList.Items[row].FindControl("CheckBoxSelectAllItems");
                cbxSelect.Checked = true;
            }
        }

        //清除全部按钮
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int row = 0; row <= lvAttendeeList.Items.Count - 1; row++)
            {
                CheckBox cbxSelect = (CheckBox)lvAttendeeList.Items[row].FindControl("CheckBoxSelectAllItems");
                cbxSelect.Checked = false;
            }
        }

        //发送通知
        protected void btnSend_Click(object sender, EventArgs e)
        {
            string emailAddress, linkAddress, emailBody;
            int i = 0;
            SupervSettingsBLL bllSupervSettings = new SupervSettingsBLL();
            //对打开邮件链接进行更改
            linkAddress = bllSupervSettings.GetDefaultUrl();
            // The configured default URL is used as a prefix with nothing in between, so it needs
            // a trailing slash. A base ending in / plus meeting 42 gives the base followed by
            // Meeting/ShowInfo.aspx?meetingId=42.
            linkAddress = linkAddress + "Meeting/ShowInfo.aspx?meetingId=" + meetingId;
            // The body is built from the textbox's current text, including user edits, followed by
            // the join link, the can-not-open hint, the bare link and the do-not-reply text.
            emailBody = txtContent.Text.ToString() + "<a href=" + linkAddress + ">" + SuperVComponents.ResourceManager.GetString("ClickToJoinMeeting", language) + "</a>&nbsp;&nbsp;&nbsp;" + SuperVComponents.ResourceManager.GetString("CanNotOpenHint", language) + "\r\n" + linkAddress + "\r\n" + SuperVComponents.ResourceManager.GetString("DoNotReply", language);
            emailAddress = string.Empty;
            // Rows are walked by index, and DataKeys[row] supplies the attendee id for Items[row].
            for (int row = 0; row <= lvAttendeeList.Items.Count - 1; row++)
            {
                CheckBox cbxSelect = (CheckBox)lvAttendeeList.Items[row].FindControl("CheckBoxSelectAllItems");
                if (cbxSelect.Checked)
                {
                    //得到准备邮件的用户邮件列表
                    AttendeesBLL bllAttendees = new AttendeesBLL();
                    // Each checked row adds its email and a comma, so two checked rows give
                    // "first,second," with the comma left at the end. The counter i records how
                    // many rows were checked.
                    emailAddress = emailAddress + bllAttendees.GetById(lvAttendeeList.DataKeys[row].Value.ToString()).Email + ",";
                    //只有被邀请者才能够接受短消息通知
                    if (chkSendIMNotice.Checked && drpUserType.SelectedValue != ((int)SuperVComponents.Utilities.AttendeeType.AttendeeType3).ToString())
                    {
                        if (bllAttendees.GetById(lvAttendeeList.DataKeys[row].Value.ToString()).AttendeeType == (int)SuperVComponents.Utilities.AttendeeType.AttendeeType2)
                        {
                            //群发短消息，拼接短消息邀请链接。
                            ShortMessageBLL bllShortMessage = new ShortMessageBLL();
                            bllShortMessage.AddIMShortMessage(meetingId, userName, bllAttendees.GetById(lvAttendeeList.DataKeys[row].Value.ToString()).Name, LoadIMNotification(flag, meetingId));
                        }
                    }
                    i = i + 1;
                }
            }
            // With no row checked, only the hint is shown. Nothing was queued in that case either,
            // because the loop acts on checked rows only.
            if (i == 0)
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("SelectAttendeeToBeNotified", language);
            }
            else
            {
                MailServerBLL bllMailServer = new MailServerBLL();
                MailServer mailServer = new MailServer();
                SuperVComponents.EncryptAndDecrypt decrypt = new SuperVComponents.EncryptAndDecrypt();
                //邮件发送相关配置信息
                if (bllMailServer.CheckMailServer())
                {
                    mailServer = bllMailServer.GetMailServer();
                    SuperVComponents.EmailParms emailMessage = new SuperVComponents.EmailParms();
                    // The subject follows the same three-way split as the body opening: invite,
                    // change, anything else.
                    if (flag == (int)SuperVComponents.Utilities.InformType.InformTypeMeetingInvite)
                    {
                        emailMessage.EmailSubject = SuperVComponents.ResourceManager.GetString("InformTitle", language);
                    }
                    else if (flag == (int)SuperVComponents.Utilities.InformType.InformTypeMeetingChange)
                    {
                        emailMessage.EmailSubject = SuperVComponents.ResourceManager.GetString("InformTitle2", language);
                    }
                    else
                    {
                        emailMessage.EmailSubject = SuperVComponents.ResourceManager.GetString("InformTitle0", language);
                    }
                    // Single quotes are stripped from the whole body and every CRLF becomes <br>,
                    // because isBodyHtml is set to true below.
                    emailMessage.EmailBody = emailBody.Replace("'", "").Replace("\r\n", "<br>");
                    emailMessage.FromEmailAddress = mailServer.MailAddress.ToString();
                    emailMessage.ToEmailAddress = emailAddress;
                    emailMessage.FromEmailPassword = decrypt.Decrypt(mailServer.Password.ToString().Trim(), EncryptionKey);
                    emailMessage.EmailPersonName = "SuperV Conference";
                    emailMessage.EmailHostName = mailServer.SmtpServer.ToString();
                    // The port is always 25. SSL is turned on only when the host name, lowercased,
                    // equals smtp.gmail.com.
                    emailMessage.EmailPort = 25;
                    emailMessage.isBodyHtml = true;
                    if (mailServer.SmtpServer.ToString().ToLower() == "smtp.gmail.com")
                    {
                        emailMessage.isEnableSsl = true;
                    }
                    else
                    {
                        emailMessage.isEnableSsl = false;
                    }
                    emailMessage.EncodingType = "UTF8";
                    emailMessage.EmailPriority = "high";
                    // Any exception from sending is caught and shown only as the failure hint; the
                    // queued instant messages stay in place.
                    try
                    {
                        SuperVComponents.SendMail.SendingEmail(emailMessage);
                        lblHint.Text = SuperVComponents.ResourceManager.GetString("SendMailSucceed", language);
                    }
                    catch
                    {
                        lblHint.Text = SuperVComponents.ResourceManager.GetString("SendMailFail", language);
                    }
                }
            }
        }

        //取消按钮
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyMeetings.aspx");
        } 

        //关闭
        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
            // Deletes attendee rows for this meeting through DeleteNoInvitedAttendee.
            AttendeesBLL bllAttendees = new AttendeesBLL();
            //关闭时，清除系统自动产生的、未发送成功的被邀请人的记录
            bllAttendees.DeleteNoInvitedAttendee(meetingId);
            // Rebinding right after the delete keeps the list and its DataKeys in step with the
            // stored rows, so later lookups by index find the right attendee.
            BindData(meetingId);
        }
    }
}
