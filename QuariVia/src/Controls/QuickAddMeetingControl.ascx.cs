/*
 * Creates a meeting from a short form: theme, start time and duration, attendee count and
 * passwords. Page_Load checks the session, reads the user name and department, and sets the label
 * texts on every request. It fills the time fields through MeetingAddControl.LoadTime only on the
 * first load. btnSubmit_Click picks an unused six-digit meeting id and validates time, meeting and
 * passwords through MeetingAddControl helpers. It then stores the room with fixed parameters and
 * passes the new id on to the notice page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// 快速创建会议：只填 MeetingService.AddMeeting 所取的各项，其余（非注册用户可参加、非级联、256K、视频类型 2、4 路视频、布局 1）同它
    /// </summary>
    public partial class QuickAddMeetingControl : System.Web.UI.UserControl
    {
        string language, userName;
        int departId;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" may create meetings here.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // The department id is read from Session["Rank"]; int.Parse throws if that value is
            // not a number.
            departId = int.Parse(Session["Rank"].ToString());
            ShowText(language);
            if (!IsPostBack)
            {
                // The default start is the next whole hour today, e.g. at 14:20 it becomes 15:00,
                // and at 23:20 it becomes 00:00 the next day; the default duration is one hour.
                MeetingAddControl.LoadTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, DateTime.Today.AddHours(DateTime.Now.Hour + 1), new TimeSpan(1, 0, 0), language);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblMeetingAdd.Text = ResourceManager.GetString("AddMeeting", userlanguage);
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
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            rfvMeetingTheme.ErrorMessage = ResourceManager.GetString("NullMeetingTheme", userlanguage);
            rfvAttendeeCount.ErrorMessage = ResourceManager.GetString("NullAmountOfAttendee", userlanguage);
            rfvChairmanPwd.ErrorMessage = ResourceManager.GetString("NullChairmanPwd", userlanguage);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            DateTime beginTime, endTime;
            int meetingId;
            string meetingName = txtMeetingTheme.Text.Trim();
            // The count is parsed before any of the checks below run, so text that is not a number
            // throws here.
            int attendeeCount = int.Parse(txtAttendeeCount.Text.Trim());
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            CreateRandom rand = new CreateRandom();
            // Keeps drawing ids from the 100000–999999 range given to getRandom until
            // CheckIfMeetingIdExist reports one as free.
            do
            {
                meetingId = rand.getRandom(100000, 999999);
            } while (meetingRoomBLL.CheckIfMeetingIdExist(meetingId));
            // GetTime fills beginTime and endTime through out parameters and returns an error
            // text; an empty string means the time was accepted.
            lblHint.Text = MeetingAddControl.GetTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, out beginTime, out endTime, language);
            if (lblHint.Text == string.Empty)
            {
                // Meeting and password checks run only after the time passed; their messages are
                // joined, so a message from either one stops the submit.
                lblHint.Text = MeetingAddControl.CheckMeeting(meetingName, attendeeCount, beginTime, endTime, meetingId, false, language) + MeetingAddControl.CheckPasswords(chkNeedPwd.Checked, txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), language);
            }
            if (lblHint.Text != string.Empty)
            {
                return;
            }
            // The six returned strings fill the six password arguments of AddMeetingRoom in order,
            // using MeetingAddControl.EncryptionKey.
            string[] pwd = MeetingAddControl.GetPasswords(txtChairmanPwd.Text.Trim(), txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), chkNeedPwd.Checked, MeetingAddControl.EncryptionKey);
            // The fixed 256, 4, 2 and final 1 are the defaults listed in the class summary.
            // "noreg" lets non-registered users attend, and rblOpen's value is parsed as an int.
            // The property argument is 0 when chkNeedPwd is checked and 9 otherwise.
            meetingRoomBLL.AddMeetingRoom(meetingId, meetingName, pwd[0], pwd[1], pwd[2], pwd[3], pwd[4], pwd[5], string.Empty, "noreg", int.Parse(rblOpen.SelectedValue), beginTime, endTime, attendeeCount,
                256, 4, 2, userName, departId, chkNeedPwd.Checked ? 0 : 9, 1);
            //通知页的邀请参会者按 Session["NewMeetingID"] 工作
            Session["NewMeetingID"] = meetingId;
            Response.Redirect("SendNotice.aspx?meetingId=" + meetingId + "&flag=1");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyMeetings.aspx");
        }
    }
}
