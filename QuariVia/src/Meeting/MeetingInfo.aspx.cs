/*
 * Read-only page showing one meeting's theme, time span, count and agenda. The Edit button is
 * visible only when the userType query value is "1". The language and meeting id come from the
 * query string, and the language also sets the page culture. If BindData finds the meeting, it
 * shows the HTML-encoded name and formatted times and loads the agenda. If not, it describes an
 * instant meeting lasting 30 minutes from now and hides the agenda panel. Edit leads to
 * AgendaEdit.aspx for the same meeting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperVComponents;
using BLL;
using Model;
using System.Data;

namespace QuariVia.Meeting {
    public partial class MeetingInfo : System.Web.UI.Page {
        private string meetingId;
        private string language;
        private string userType;
        private string changeFlag;

        protected void Page_Load(object sender, EventArgs e) {
            // The language and id values are required; a missing one throws on ToString.
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            meetingId = Request.QueryString["id"].ToString();
            userType = Request.QueryString["userType"];
            changeFlag = Request.QueryString["changeFlag"];

            // Both are set from the mapped language, so GetServerLanguage must return a culture
            // name .NET accepts.
            this.Page.Culture = language;
            this.Page.UICulture = language;

            if (userType == "1")
                btnEdit.Visible = true;
            else
                btnEdit.Visible = false;

            ShowText(language);
            BindData(meetingId);
        }

        private void ShowText(string userlanguage) {
            lblMeetingInfo.Text = ResourceManager.GetString("MeetingInfo", userlanguage);
            lblName.Text = ResourceManager.GetString("MeetingTheme", userlanguage) + ResourceManager.GetString("Colon", userlanguage);
            lblTime.Text = ResourceManager.GetString("MeetingTime", userlanguage) + ResourceManager.GetString("Colon", userlanguage);
            lblTotal.Text = ResourceManager.GetString("AttendeeCount", userlanguage) + ResourceManager.GetString("Colon", userlanguage);
            lblAgenda.Text = ResourceManager.GetString("Agenda", userlanguage);
            btnEdit.Text = ResourceManager.GetString("Edit", userlanguage);
        }

        private void BindData(string meetingId) {
            MeetingRoomBLL bll = new MeetingRoomBLL();
            MeetingRoom meetingRoom = new MeetingRoom();

            meetingRoom = bll.GetById(meetingId);

            if (meetingRoom != null) {
                lblMeetingName.Text = HttpUtility.HtmlEncode(meetingRoom.MeetingName);
                // Each time is turned into a string, parsed back, formatted as yyyy-MM-dd HH:mm,
                // and the two are joined with " --- ".
                lblMeetingTime.Text = DateTime.Parse(meetingRoom.BeginTime.ToString()).ToString("yyyy-MM-dd HH:mm") + " --- " +
                    DateTime.Parse(meetingRoom.EndTime.ToString()).ToString("yyyy-MM-dd HH:mm");
                lblBrief.Text = meetingRoom.Brief.ToString();

                // The meeting id must be numeric here, because the agenda is looked up by int.
                LoadAgenda(int.Parse(meetingId));
            }
            else {
                lblMeetingName.Text = ResourceManager.GetString("InstantMeeting", language);
                // An instant meeting gets a fixed count of "4" and a window from now to 30 minutes
                // later, e.g. 14:10 --- 14:40.
                lblBrief.Text = "4";
                lblMeetingTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " --- " +
                    ((DateTime)DateTime.Now.AddMinutes(30)).ToString("yyyy-MM-dd HH:mm");

                panelAgenda.Visible = false;
            }
        }

        private void LoadAgenda(int meetingId) {
            AgendaBLL bll = new AgendaBLL();
            Model.Agenda item = new Model.Agenda();

            item = bll.GetByMeetingId(meetingId);

            if (item != null) {
                // Only carriage returns become <br>, so "a\r\nb" renders as a, a break, then b,
                // with the \n left as whitespace.
                lblAgendaData.Text = item.AgendaContent.Replace(Convert.ToString('\r'), "<br>");
            }
            else {
                lblAgendaData.Text = String.Empty;
            }
        }

        protected void btnEdit_Click(object sender, EventArgs e) {
            Response.Redirect("AgendaEdit.aspx?id=" + meetingId + "&language=" + language);
        }
    }
}
