/*
 * Lists the attendees invited to the meeting named by the meetingId query value. Only sessions
 * whose UserType is "0" or "1" get past the check. The Back button returns to MeetingDetail.aspx
 * carrying the same meetingId and backFlag. Localized texts are set on every request, while the
 * ListView is filled only on the first load and depends on view state across postbacks.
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
    /// 会议已邀请的参会者，返回 MeetingDetail（带 backFlag）
    /// </summary>
    public partial class AttendeesListControl : System.Web.UI.UserControl
    {
        string language;
        int meetingId, backFlag;
        /// <summary>
        /// Localized texts refreshed on every load, including postbacks.
        /// </summary>
        public string name, email, telephone, noDataReturnedHint;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            // Both query values are parsed on every request, because btnBack_Click runs on a
            // postback and needs them to build its URL. A missing or non-numeric value throws
            // here.
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());
            name = ResourceManager.GetString("Name", language);
            email = ResourceManager.GetString("Email", language);
            telephone = ResourceManager.GetString("Telephone", language);
            noDataReturnedHint = ResourceManager.GetString("NoInvitedAttendees", language);
            lblAttendees.Text = ResourceManager.GetString("InvitedAttendees", language);
            btnBack.Text = ResourceManager.GetString("Back", language);
            if (!IsPostBack)
            {
                lvAttendees.DataSource = new AttendeesBLL().GetAttendeesByMeetingId(meetingId);
                lvAttendees.DataBind();
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Meeting/MeetingDetail.aspx?meetingId=" + meetingId + "&backFlag=" + backFlag);
        }
    }
}
