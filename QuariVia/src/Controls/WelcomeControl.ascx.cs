/*
 * Shows a localized welcome and please-wait message for a meeting. Its back link leads either to
 * the main page or, for a test meeting room, to the test meeting page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class WelcomeControl : System.Web.UI.UserControl
    {
        string language;
        string meetingId;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            meetingId = Request.QueryString["meetingId"].ToString();
            
            // Captions are set on every request, postbacks included.
            ShowText(language);
        }

        private void ShowText(string userlanguage)
        {
            this.lblWelcome.Text = SuperVComponents.ResourceManager.GetString("Welcome", userlanguage);
            this.lblWelcomeMessage.Text = SuperVComponents.ResourceManager.GetString("PleaseWait", userlanguage);
        }

        protected void lbtBack_Click(object sender, EventArgs e)
        {
            bool testMeeting;
            // IndexOf returns 0 for a match at the start, so only "JLROOM" found after the first
            // character counts; every other id must parse as an int for the test-room lookup.
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                testMeeting = false;
            }
            else
            {
                BLL.MeetingRoomBLL meetingRoomBLL = new BLL.MeetingRoomBLL();
                testMeeting = meetingRoomBLL.IfTestMeetingRoom(int.Parse(this.meetingId));
            }
            if (!testMeeting)
            {
                Response.Redirect("../Default.aspx");
            }
            else
            {
                Response.Redirect("~/Meeting/TestMeeting.aspx");
            }
        }
    }
}
