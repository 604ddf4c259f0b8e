/*
 * Shows one meeting's details, read by the meetingId query parameter, and links to its edit,
 * attendee, agenda and file pages. Page_Load applies the same login gate as the group list and
 * parses meetingId and backFlag on every request. It enables Edit from two MeetingRoomBLL checks
 * and fills the data labels only on the first load. LoadData turns stored codes into localised
 * text, and GetDuration turns the begin and end times into a length or an end time. backFlag is
 * passed on to every linked page and decides which list the back button returns to.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QuariVia.Controls
{
    public partial class MeetingDetailControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;
        /// <summary>
        /// Parsed from the query string on every request, like backFlag; a missing or non-numeric
        /// value throws in Page_Load.
        /// </summary>
        private Int32 meetingId;
        /// <summary>
        /// A value of 1 sends Back to MeetingManage.aspx; any other value sends it to
        /// MyMeetings.aspx.
        /// </summary>
        int backFlag;
        protected void Page_Load(object sender, EventArgs e)
        {
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == string.Empty) || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            meetingId = Int32.Parse(Request.QueryString["meetingId"].ToString());
            backFlag=Int32.Parse(Request.QueryString["backFlag"].ToString());

            BLL.MeetingRoomBLL objMeetingBll = new BLL.MeetingRoomBLL();
            // Edit is enabled only when userName is the meeting's contract user and
            // CheckIfMeetingEnd returns true; this is recomputed on each request, postbacks
            // included.
            btnEdit.Enabled = objMeetingBll.CheckMeetingContractUser(userName, meetingId) && objMeetingBll.CheckIfMeetingEnd(meetingId);
            ShowText(language);
            if (!this.Page.IsPostBack)
            {
                LoadData(meetingId);
            }   
        }

        private void LoadData(Int32 meetingId)
        {
            string open, nopwd, anonymousControl;
            BLL.MeetingRoomBLL objBll = new BLL.MeetingRoomBLL();
            Model.MeetingRoom objRoom = new Model.MeetingRoom();
            objRoom = objBll.GetById(meetingId.ToString());
            // Only the meeting name is HTML-encoded before going into its label; the other values
            // are set as they come.
            lblMeetingThemeData.Text = HttpUtility.HtmlEncode(objRoom.MeetingName);
            lblContractUserData.Text = objRoom.ContractUser;
            lblMeetingIDData.Text = objRoom.Meetingid.ToString();
            lblBeginTimeData.Text = objRoom.BeginTime.ToString();
            lblContinueData.Text = GetDuration(objRoom.BeginTime.ToString(), objRoom.EndTime.ToString());
            lblAttendeeCountData.Text = objRoom.Brief.ToString();
            // Bandwidth passes through GetPseudoNetband and gets K appended; the parts are joined
            // with &nbsp;, which the label emits as HTML.
            lblNetBand.Text = SuperVComponents.ResourceManager.GetString("NetBand", language) + "&nbsp;" + SuperVComponents.MeetingParametersHandling.GetPseudoNetband(objRoom.Bandwidth.ToString()) + "K";
            lblVideoType.Text = SuperVComponents.ResourceManager.GetString("VideoType", language) + "&nbsp;" + SuperVComponents.MeetingParametersHandling.GetVideoCFG(objRoom.Videocfg.ToString(), language);
            lblVideoCount.Text = SuperVComponents.ResourceManager.GetString("VideoCount", language) + "&nbsp;" + objRoom.VideoCount.ToString();
            // EveryOne equal to 1 shows NonOpen; any other value shows Open.
            if (objRoom.EveryOne == 1)
            {
                open = SuperVComponents.ResourceManager.GetString("NonOpen", language);
            }
            else
            {
                open = SuperVComponents.ResourceManager.GetString("Open", language);
            }
            // MeetingType "9" shows NoPwd and any other type shows NeedPwd; Members "noreg"
            // likewise picks NonRegistered over Registered.
            if (objRoom.MeetingType == "9")
            {
                nopwd = SuperVComponents.ResourceManager.GetString("NoPwd", language);
            }
            else
            {
                nopwd = SuperVComponents.ResourceManager.GetString("NeedPwd", language);
            }
            if (objRoom.Members == "noreg")
            {
                anonymousControl = SuperVComponents.ResourceManager.GetString("NonRegistered", language);
            }
            else
            {
                anonymousControl = SuperVComponents.ResourceManager.GetString("Registered", language);
            }
            // The three property texts are joined with double non-breaking spaces, and a ChairMan
            // of JLROOM adds the cascade label at the end.
            if (objRoom.ChairMan=="JLROOM")
            {
                lblMeetingPropertyData.Text = open + "&nbsp;&nbsp;" + nopwd + "&nbsp;&nbsp;" + anonymousControl + "&nbsp;&nbsp;" + SuperVComponents.ResourceManager.GetString("CascadeMeeting", language);
            }
            else
            {
                lblMeetingPropertyData.Text = open + "&nbsp;&nbsp;" + nopwd + "&nbsp;&nbsp;" + anonymousControl;
            }     
            // Flag "0" means not started and "1" means ongoing, with a Lock suffix when
            // FunctionList is "1"; any other value shows Ended.
            if (objRoom.Flag.ToString()== "0")
            {
                lblStateData.Text = SuperVComponents.ResourceManager.GetString("Notstarted", language);
            }
            else if (objRoom.Flag.ToString() == "1")
            {
                if (objRoom.FunctionList.ToString()=="1")
                {
                    lblStateData.Text = SuperVComponents.ResourceManager.GetString("Ongoing", language) + "(" + SuperVComponents.ResourceManager.GetString("Lock", language) + ")";
                }
                else
                {
                    lblStateData.Text = SuperVComponents.ResourceManager.GetString("Ongoing", language);
                }
            }
            else
            {
                lblStateData.Text = SuperVComponents.ResourceManager.GetString("Ended", language);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblMeetingDetail.Text = SuperVComponents.ResourceManager.GetString("MeetingDetail", userlanguage);
            lblMeetingTheme.Text = SuperVComponents.ResourceManager.GetString("MeetingTheme", userlanguage);
            lblContractUser.Text = SuperVComponents.ResourceManager.GetString("ContractUser", userlanguage);
            lblState.Text = SuperVComponents.ResourceManager.GetString("MeetingState", userlanguage);
            lblMeetingID.Text = SuperVComponents.ResourceManager.GetString("MeetingID", userlanguage);
            lblBeginTime.Text = SuperVComponents.ResourceManager.GetString("BeginTime", userlanguage);
            lblContinue.Text = SuperVComponents.ResourceManager.GetString("Continue", userlanguage);
            lblAttendeeCount.Text = SuperVComponents.ResourceManager.GetString("AttendeeCount", userlanguage);
            lblMeetingProperty.Text = SuperVComponents.ResourceManager.GetString("MeetingProperty",userlanguage);
            lblMeetingParameters.Text = SuperVComponents.ResourceManager.GetString("MeetingParameters", userlanguage);
            btnEdit.Text = SuperVComponents.ResourceManager.GetString("Edit",userlanguage);
            btnDelete.Text = SuperVComponents.ResourceManager.GetString("Delete", userlanguage);
            btnBack.Text = SuperVComponents.ResourceManager.GetString("Cancel",userlanguage);
            btnDelete_ConfirmButtonExtender.ConfirmText = SuperVComponents.ResourceManager.GetString("ConfirmDelMeeting", userlanguage);
            btnAgenda.Text = SuperVComponents.ResourceManager.GetString("Agenda", userlanguage);
            btnUploadFiles.Text = SuperVComponents.ResourceManager.GetString("MeetingFiles", userlanguage);
            btnAttendees.Text = SuperVComponents.ResourceManager.GetString("Attendees", userlanguage);
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Response.Redirect("MeetingUpdate.aspx?meetingId="+meetingId+"&backFlag="+backFlag);
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            BLL.MeetingRoomBLL objBll = new BLL.MeetingRoomBLL();
            // Deletion needs user type "0" or being the contract user. The redirect to
            // MyMeetings.aspx follows either way, whatever backFlag is, so a refused delete shows
            // no message.
            if (Session["UserType"].ToString().Trim() == "0" || objBll.CheckMeetingContractUser(userName, meetingId))
            {
                objBll.DeleteMeetingRoom(meetingId);
            }
            Response.Redirect("MyMeetings.aspx");
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            if (backFlag==1)
            {
                Response.Redirect("MeetingManage.aspx");
            }
            else
            {
                Response.Redirect("MyMeetings.aspx");
            }   
        }

        protected void btnAttendees_Click(object sender, EventArgs e)
        {
            Response.Redirect("AttendeesList.aspx?meetingId=" + meetingId+"&backFlag="+backFlag);
        }

        protected void btnAgenda_Click(object sender, EventArgs e)
        {
            Response.Redirect("Agenda.aspx?meetingId="+meetingId+"&backFlag="+backFlag);
        }

        protected void btnUploadFiles_Click(object sender, EventArgs e)
        {
            Response.Redirect("MeetingFiles.aspx?meetingId="+meetingId+"&backFlag="+backFlag);
        }

        //计算时间
        public string GetDuration(string beginTime,string endTime)
        {
            // Both strings come from DateTime.ToString in LoadData and are parsed back with
            // DateTime.Parse; Duration() makes the span positive, so the argument order does not
            // matter.
            System.TimeSpan beginTimeTimeSpan = new System.TimeSpan(DateTime.Parse(beginTime).Ticks);
            System.TimeSpan endTimeTimeSpan = new System.TimeSpan(DateTime.Parse(endTime).Ticks);
            System.TimeSpan duration = endTimeTimeSpan.Subtract(beginTimeTimeSpan).Duration();
            string snHour, snMinute;
            // Zero hour or minute parts are left out and seconds are ignored: 09:00 to 10:30 gives
            // "1" + Hours text + "30" + Minutes text, and equal times give an empty string.
            if (duration.Hours != 0)
            {
                snHour = duration.Hours.ToString() + SuperVComponents.ResourceManager.GetString("Hours", language);
            }
            else
            {
                snHour = string.Empty;
            }
            if (duration.Minutes != 0)
            {
                snMinute = duration.Minutes.ToString() + SuperVComponents.ResourceManager.GetString("Minutes", language);
            }
            else
            {
                snMinute = string.Empty;
            }
            // Longer spans show the end time instead: 09:00 to 23:00 is 14 hours, so Hours > 12
            // and the result is the end time, &nbsp; and the End text.
            if (duration.Days>1 || duration.Hours>12)
            {
                return endTime+"&nbsp;"+SuperVComponents.ResourceManager.GetString("End",language);
            }
            else
            {
                return snHour + snMinute;
            }   
        }
    }
}
