/*
 * Shows a meeting copied from a template and turns it into a real meeting. Page_Load checks the
 * session, reads tempId and backFlag from the query string and the meeting ID from
 * Session["NewMeetingID"], then shows the copy's stored values in read-only labels. Submit
 * re-reads the copy, runs MeetingAddControl.CheckMeeting, creates the room under the session ID,
 * confirms periodic settings and deletes the copy. Cancel only deletes the copy. The image-button
 * handlers refresh a summary label when a popup closes.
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
    /// 由模板复制出的待建会议（MeetingTemp），经 EditMeetingBasicInformation、EditMeetingTime、EditMeetingParameters 修改，
    /// 参会者、高级选项和级联服务器按 Session["NewMeetingID"] 设置（flag=3）；创建时以该ID建会议并删除这份复制
    /// </summary>
    public partial class MeetingTemplateControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// A new control instance is built for each request, so Page_Load fills these fields again
        /// every time.
        /// </summary>
        string language, userName;
        int tempId, backFlag, meetingId, departId;
        /// <summary>
        /// Rebuilt on every request from tempId and the attendee-count label.
        /// </summary>
        public string basicInfoUrl, timeUrl, parametersUrl, attendeesUrl, advancedOptionsUrl, cascadeServersUrl;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" may stay. Response.Redirect(string) ends the response,
            // so the rest of Page_Load does not run for other users.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Session["Rank"] becomes the department ID passed to AddMeetingRoom on submit.
            departId = int.Parse(Session["Rank"].ToString());
            tempId = int.Parse(Request.QueryString["tempId"].ToString());
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());
            // Attendees, periodic options and cascade servers are stored under this ID before the
            // room exists, so it must already be in the session.
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            ShowText(language);
            // On postbacks the labels keep their text between requests instead of reading the
            // database again.
            if (!IsPostBack)
            {
                LoadData(tempId);
                lblAttendeesData.Text = MeetingAddControl.GetAttendeeNames(meetingId);
                lblAdvancedOptionsData.Text = MeetingAddControl.GetPeriodic(meetingId, language);
                lblCascadeServersData.Text = MeetingAddControl.GetCascadeServers(meetingId);
            }
            basicInfoUrl = "EditMeetingBasicInformation.aspx?tempId=" + tempId;
            timeUrl = "EditMeetingTime.aspx?tempId=" + tempId;
            parametersUrl = "EditMeetingParameters.aspx?tempId=" + tempId;
            // The count comes from the label that LoadData filled from the copy's Brief field.
            attendeesUrl = "Attendees.aspx?count=" + lblAttendeeCountData.Text + "&flag=3";
            advancedOptionsUrl = "AdvancedOptions.aspx?flag=3";
            cascadeServersUrl = "CascadeServersList.aspx?flag=3";
        }

        private void ShowText(string userlanguage)
        {
            lblMeetingAdd.Text = ResourceManager.GetString("AddMeeting", userlanguage);
            lblBasicInformation.Text = ResourceManager.GetString("BasicInformation", userlanguage);
            lblMeetingTheme.Text = ResourceManager.GetString("MeetingTheme", userlanguage);
            lblAttendeeCount.Text = ResourceManager.GetString("AttendeeCount", userlanguage);
            lblMeetingProperty.Text = ResourceManager.GetString("MeetingProperty", userlanguage);
            lblMeetingTime.Text = ResourceManager.GetString("MeetingTime", userlanguage);
            lblBeginTime.Text = ResourceManager.GetString("BeginTime", userlanguage);
            lblEndTime.Text = ResourceManager.GetString("EndTime", userlanguage);
            lblMeetingParameters.Text = ResourceManager.GetString("MeetingParameters", userlanguage);
            hlkEditBasicInfo.Text = ResourceManager.GetString("Edit", userlanguage);
            hlkEditTime.Text = ResourceManager.GetString("Edit", userlanguage);
            hlkEditParameters.Text = ResourceManager.GetString("Edit", userlanguage);
            lblAttendees.Text = ResourceManager.GetString("InvitedAttendees", userlanguage);
            hlkAttendee.Text = ResourceManager.GetString("InviteAttendees", userlanguage);
            hlkAdvancedOptions.Text = ResourceManager.GetString("AdvancedOptions", userlanguage);
            hlkCascadeServers.Text = ResourceManager.GetString("SelectCascadeServers", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("AddMeeting", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
        }

        /// <summary>
        /// Fills only display labels. The copy itself is changed through the Edit*.aspx pages,
        /// which get tempId.
        /// </summary>
        private void LoadData(int tempId)
        {
            MeetingTemp meetingTemp = new MeetingTempBLL().GetById(tempId.ToString());
            // Label text is rendered as HTML, so the stored name is encoded. The other parts of
            // this method add &nbsp; on purpose.
            lblMeetingThemeData.Text = HttpUtility.HtmlEncode(meetingTemp.MeetingName);
            lblAttendeeCountData.Text = meetingTemp.Brief.ToString();
            // EveryOne 1 shows "NonOpen", MeetingType "9" shows "NoPwd" and Members "noreg" shows
            // "NonRegistered". Any other value shows the opposite word.
            lblMeetingPropertyData.Text = ResourceManager.GetString(meetingTemp.EveryOne == 1 ? "NonOpen" : "Open", language) + "&nbsp;&nbsp;" + ResourceManager.GetString(meetingTemp.MeetingType == "9" ? "NoPwd" : "NeedPwd", language)
                + "&nbsp;&nbsp;" + ResourceManager.GetString(meetingTemp.Members == "noreg" ? "NonRegistered" : "Registered", language);
            lblBeginTimeData.Text = meetingTemp.BeginTime.ToString();
            lblEndTimeData.Text = meetingTemp.EndTime.ToString();
            // The stored Bandwidth is converted with GetPseudoNetband for display and given a "K"
            // suffix.
            lblNetBand.Text = ResourceManager.GetString("NetBand", language) + "&nbsp;" + MeetingParametersHandling.GetPseudoNetband(meetingTemp.Bandwidth.ToString()) + "K";
            lblVideoType.Text = ResourceManager.GetString("VideoType", language) + "&nbsp;" + MeetingParametersHandling.GetVideoCFG(meetingTemp.Videocfg.ToString(), language);
            lblVideoCount.Text = ResourceManager.GetString("VideoCount", language) + "&nbsp;" + meetingTemp.VideoCount;
        }

        //按复制中的内容创建会议，检查同 MeetingAddControl
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Re-reads the copy instead of the labels, so any changes saved by the edit popups are
            // used.
            MeetingTemp meetingTemp = new MeetingTempBLL().GetById(tempId.ToString());
            DateTime beginTime = DateTime.Parse(meetingTemp.BeginTime.ToString());
            DateTime endTime = DateTime.Parse(meetingTemp.EndTime.ToString());
            int attendeeCount = int.Parse(meetingTemp.Brief.ToString());
            // An empty result means every check passed. Any text is a message for the user, and
            // the copy is kept so it can be edited again.
            lblHint.Text = MeetingAddControl.CheckMeeting(meetingTemp.MeetingName, attendeeCount, beginTime, endTime, meetingId, false, language);
            if (lblHint.Text != string.Empty)
            {
                return;
            }
            // Creating the room under the session ID links the attendee, periodic and cascade rows
            // that the popups already saved for it. GetCascadeFlag derives the cascade value from
            // those rows.
            new MeetingRoomBLL().AddMeetingRoom(meetingId, meetingTemp.MeetingName, meetingTemp.ChairManPwd, meetingTemp.AdminPwd, meetingTemp.MeetingPwd, meetingTemp.RoomPwd, meetingTemp.VisitorMeetingPwd, meetingTemp.VisitorPwd,
                MeetingAddControl.GetCascadeFlag(meetingId), meetingTemp.Members, int.Parse(meetingTemp.EveryOne.ToString()), beginTime, endTime, attendeeCount, int.Parse(meetingTemp.Bandwidth.ToString()),
                meetingTemp.VideoCount, meetingTemp.Videocfg, userName, departId, int.Parse(meetingTemp.MeetingType), int.Parse(meetingTemp.Scene.ToString()));
            // Runs after the room exists, using the copy's begin time.
            MeetingAddControl.ConfirmPeriodic(meetingId, beginTime);
            // The copy is deleted only after the room is created.
            new MeetingTempBLL().ExecuteSQLDeleteMeetingTemp(tempId);
            Response.Redirect("SendNotice.aspx?meetingId=" + meetingId + "&flag=1");
        }

        //放弃：删除这份复制
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Discards the copy and returns to the template list, keeping backFlag so that page
            // knows where to go back to.
            new MeetingTempBLL().ExecuteSQLDeleteMeetingTemp(tempId);
            Response.Redirect("SelectTemplate.aspx?backFlag=" + backFlag);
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
            lblAdvancedOptionsData.Text = MeetingAddControl.GetPeriodic(meetingId, language);
        }

        protected void ibtShutCascadeServer_Click(object sender, ImageClickEventArgs e)
        {
            lblCascadeServersData.Text = MeetingAddControl.GetCascadeServers(meetingId);
        }

        protected void ibtShutBasicInfo_Click(object sender, ImageClickEventArgs e)
        {
            // Reloads every label from the copy, so changes saved in the edit popup appear.
            LoadData(tempId);
        }
    }
}
