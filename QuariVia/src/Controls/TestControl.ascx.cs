/*
 * Shows the state of the test meeting room and lets the user enter it when the room exists, the
 * setting allows it and a slot is free. LoadData builds the view on the first request and on each
 * Refresh. The enter button repeats the room and setting test when clicked, then redirects to the
 * OS check page with the test room id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Resources;

namespace QuariVia.Controls
{
    public partial class TestControl : System.Web.UI.UserControl
    {
        private string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Resolved on every request, because the handlers on postbacks need it for their
            // texts.
            language = SuperVComponents.Utilities.InitLanguage();
            if (!Page.IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            lblTestMeetingRoom.Text = SuperVComponents.ResourceManager.GetString("TestMeetingRoom", language);
            BLL.MeetingRoomBLL meetingRoomBLL = new BLL.MeetingRoomBLL();
            BLL.SupervSettingsBLL supervSettingsBLL = new BLL.SupervSettingsBLL();
            // The panel is shown only when CheckTestMeeting and GetStartUseTestRoom both return
            // true; otherwise only the TestRoomEnabled hint is shown.
            if(meetingRoomBLL.CheckTestMeeting()&&supervSettingsBLL.GetStartUseTestRoom())
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("TestMeetingRoomHint", language);
                btnEnterTestRoom.Text = SuperVComponents.ResourceManager.GetString("EnterTestRoom", language);
                btnRefresh.Text = SuperVComponents.ResourceManager.GetString("Refresh", language);
                panelTestRoom.Visible = true;
                lblTestRoomState.Text = SuperVComponents.ResourceManager.GetString("TestMeetingRoom", language) + SuperVComponents.ResourceManager.GetString("AllowSimultaneousLogons", language) + SuperVComponents.ResourceManager.GetString("Colon", language) + supervSettingsBLL.GetTestroomAttendeeCount().ToString() + "<br>" + SuperVComponents.ResourceManager.GetString("OnlineCount", language) + SuperVComponents.ResourceManager.GetString("Colon", language) + meetingRoomBLL.GetTestRoomOnlineCount().ToString();
                // Entry is disabled once the online count reaches the allowed attendee count.
                // Example: a limit of 5 with 5 online disables it, and 4 online enables it.
                if (meetingRoomBLL.GetTestRoomOnlineCount() >= supervSettingsBLL.GetTestroomAttendeeCount())
                {
                    btnEnterTestRoom.Enabled = false;
                }
                else
                {
                    btnEnterTestRoom.Enabled = true;
                }
            }
            else
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("TestRoomEnabled",language);
                panelTestRoom.Visible = false;
            }
        }

        protected void btnEnterTestRoom_Click(object sender, EventArgs e)
        {
            int meetingId;
            BLL.MeetingRoomBLL meetingRoomBLL = new BLL.MeetingRoomBLL();
            BLL.SupervSettingsBLL supervSettingsBLL = new BLL.SupervSettingsBLL();
            // Repeats the LoadData test at click time rather than relying on the rendered page;
            // the online-count limit is not rechecked here.
            if (meetingRoomBLL.CheckTestMeeting() && supervSettingsBLL.GetStartUseTestRoom())
            {
                meetingId = meetingRoomBLL.GetTestRoomID();
                Response.Redirect("~/Meeting/CheckOS.aspx?meetingId=" + meetingId);
            }
            else
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("TestRoomEnabled", language);
            }

            
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds the panel with fresh counts, since Page_Load skips LoadData on postbacks.
            LoadData();
        }
}
}
