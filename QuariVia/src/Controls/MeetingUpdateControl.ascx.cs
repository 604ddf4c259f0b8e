/*
 * Edits an existing meeting with the same form and helpers as MeetingAddControl. Page_Load checks
 * the session, takes meetingId and backFlag from the query string and stores the ID in the session
 * for the popup pages. On the first request LoadData fills the form, decrypting the passwords.
 * Submit checks the time, meeting and passwords, then overwrites the room while keeping its
 * contract user and department, confirms periodic settings and redirects to SendNotice.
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
    /// 修改会议：表单同 MeetingAddControl，由 MeetingRoomBLL.GetById 填入；弹出页用 flag=2，按 Session["NewMeetingID"] 即本会议工作
    /// </summary>
    public partial class MeetingUpdateControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Refilled by Page_Load on every request.
        /// </summary>
        string language, userName;
        int meetingId, backFlag;
        public string attendeesUrl, advancedOptionsUrl, cascadeServersUrl;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" may stay. The redirect ends the response.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());
            // Set on every request before the popup URLs are built, replacing any ID left in the
            // session by the add or template flow.
            Session["NewMeetingID"] = meetingId;
            ShowText(language);
            if (!IsPostBack)
            {
                LoadData(meetingId);
            }
            // The count comes from the database each request, not from the form's text box.
            attendeesUrl = "Attendees.aspx?count=" + new MeetingRoomBLL().GetMaxAttendeesCount(meetingId) + "&flag=2";
            advancedOptionsUrl = "AdvancedOptions.aspx?flag=2";
            cascadeServersUrl = "CascadeServersList.aspx?flag=2";
        }

        private void LoadData(int meetingId)
        {
            MeetingRoom meetingRoom = new MeetingRoomBLL().GetById(meetingId.ToString());
            EncryptAndDecrypt encryptAndDecrypt = new EncryptAndDecrypt();
            DateTime beginTime = DateTime.Parse(meetingRoom.BeginTime.ToString());
            lblMeetingIDData.Text = meetingId.ToString();
            txtMeetingTheme.Text = meetingRoom.MeetingName;
            // The form shows a start plus a duration. For example, 9:00 to 10:30 loads as 9:00
            // with 1 h 30 min.
            MeetingAddControl.LoadTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, beginTime, DateTime.Parse(meetingRoom.EndTime.ToString()).Subtract(beginTime), language);
            txtAttendeeCount.Text = meetingRoom.Brief.ToString();
            // Decrypts with the same key that GetPasswords gets on submit.
            txtChairmanPwd.Text = encryptAndDecrypt.Decrypt(meetingRoom.AdminPwd, MeetingAddControl.EncryptionKey);
            txtMeetingPwd.Text = encryptAndDecrypt.Decrypt(meetingRoom.RoomPwd, MeetingAddControl.EncryptionKey);
            txtVisitorPwd.Text = encryptAndDecrypt.Decrypt(meetingRoom.VisitorPwd, MeetingAddControl.EncryptionKey);
            // MeetingType "9" means no password. On submit the box writes back 0 or 9, so any
            // other stored type is saved as 0.
            chkNeedPwd.Checked = meetingRoom.MeetingType != "9";
            rblOpen.SelectedValue = meetingRoom.EveryOne.ToString();
            chkNonRegistered.Checked = meetingRoom.Members == "noreg";
            // Must run before the SelectedValue assignments below so drpVideoType and rblLayout
            // already have their items. Setting a value that is not in a list throws.
            MeetingAddControl.LoadParameters(drpVideoType, rblLayout, language);
            // Converts the stored bandwidth to the drop-down value. GetRealNetband converts it
            // back on submit.
            drpNetBand.SelectedValue = MeetingParametersHandling.GetPseudoNetband(meetingRoom.Bandwidth.ToString()).ToString();
            drpVideoType.SelectedValue = meetingRoom.Videocfg.ToString();
            drpVideoCount.SelectedValue = meetingRoom.VideoCount.ToString();
            rblLayout.SelectedValue = meetingRoom.Scene.ToString();
            lblAttendeesData.Text = MeetingAddControl.GetAttendeeNames(meetingId);
            lblAdvancedOptionsData.Text = MeetingAddControl.GetPeriodic(meetingId, language);
            lblCascadeServersData.Text = MeetingAddControl.GetCascadeServers(meetingId);
        }

        private void ShowText(string userlanguage)
        {
            // The shared heading label says "Edit" here.
            lblMeetingAdd.Text = ResourceManager.GetString("Edit", userlanguage);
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
            // Assumes the radio list has exactly these two items at indexes 0 and 1.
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
            // Parsed before any check. The required-field validator keeps the text box from being
            // empty.
            int attendeeCount = int.Parse(txtAttendeeCount.Text.Trim());
            // GetTime returns a message or an empty string and sets both times. The later checks
            // run only when the times parsed.
            lblHint.Text = MeetingAddControl.GetTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, out beginTime, out endTime, language);
            if (lblHint.Text == string.Empty)
            {
                // Both messages are joined, so the user sees meeting and password problems
                // together.
                lblHint.Text = MeetingAddControl.CheckMeeting(meetingName, attendeeCount, beginTime, endTime, meetingId, true, language) + MeetingAddControl.CheckPasswords(chkNeedPwd.Checked, txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), language);
            }
            if (lblHint.Text != string.Empty)
            {
                return;
            }
            // Gives six values, used in order as the six password arguments below.
            string[] pwd = MeetingAddControl.GetPasswords(txtChairmanPwd.Text.Trim(), txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), chkNeedPwd.Checked, MeetingAddControl.EncryptionKey);
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            // Read again only to keep the meeting's ContractUser and Department, instead of
            // replacing them with the current user.
            MeetingRoom meetingRoom = meetingRoomBLL.GetById(meetingId.ToString());
            meetingRoomBLL.UpdateMeetingRoom(meetingId, meetingName, pwd[0], pwd[1], pwd[2], pwd[3], pwd[4], pwd[5], MeetingAddControl.GetCascadeFlag(meetingId), chkNonRegistered.Checked ? "noreg" : string.Empty,
                int.Parse(rblOpen.SelectedValue), beginTime, endTime, attendeeCount, MeetingParametersHandling.GetRealNetband(drpNetBand.SelectedValue), int.Parse(drpVideoCount.SelectedValue),
                int.Parse(drpVideoType.SelectedValue), meetingRoom.ContractUser, int.Parse(meetingRoom.Department), chkNeedPwd.Checked ? 0 : 9, int.Parse(rblLayout.SelectedValue));
            // Runs after the update so the periodic settings use the new begin time.
            MeetingAddControl.ConfirmPeriodic(meetingId, beginTime);
            Response.Redirect("SendNotice.aspx?meetingId=" + meetingId + "&flag=2");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // backFlag 1 returns to MeetingManage.aspx. Any other value returns to
            // MyMeetings.aspx.
            if (backFlag == 1)
            {
                Response.Redirect("MeetingManage.aspx");
            }
            else
            {
                Response.Redirect("MyMeetings.aspx");
            }
        }

        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
            // Runs DeleteNoInvitedAttendee first, so the names shown match the list after that
            // cleanup.
            new AttendeesBLL().DeleteNoInvitedAttendee(meetingId);
            lblAttendeesData.Text = MeetingAddControl.GetAttendeeNames(meetingId);
        }

        protected void ibtShutAdvancedOptions_Click(object sender, ImageClickEventArgs e)
        {
            // Refreshes the summary after the advanced-options popup closes.
            lblAdvancedOptionsData.Text = MeetingAddControl.GetPeriodic(meetingId, language);
        }

        protected void ibtShutCascadeServer_Click(object sender, ImageClickEventArgs e)
        {
            // Refreshes the summary after the cascade-server popup closes.
            lblCascadeServersData.Text = MeetingAddControl.GetCascadeServers(meetingId);
        }
    }
}
