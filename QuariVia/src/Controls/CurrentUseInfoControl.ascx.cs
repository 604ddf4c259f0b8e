/*
 * Shows a summary of current use: the number of live meetings, the brief total and the number of
 * users online, plus a link to the in-progress meetings page. Page_Load checks the session, then
 * only on first load sets the captions and computes the figures in GetCurrentInfo. On a secondary
 * server those figures add the counts from MeetingRoom1BLL to those from MeetingRoomBLL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperVComponents;
using BLL;
using Model;


namespace QuariVia.Controls
{
    public partial class CurrentUseInfoControl : System.Web.UI.UserControl
    {
        //语言变量
        private string language;
        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A session without a non-blank UserName, or with a UserType other than "0", goes to
            // the login page; the redirect ends the response.
            if (Session["UserName"] == null || Session["UserName"].ToString() .Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            //初始化语言
            language = SuperVComponents.Utilities.InitLanguage();
            // Captions and figures are filled only on first load; labels keep them across
            // postbacks through view state, so the numbers are not recomputed until the page is
            // requested anew.
            if (!Page.IsPostBack)
            {
                ShowText(language);
                GetCurrentInfo();
            }
        }
        /// <summary>
        /// 显示文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            this.lblSystemInfo.Text = ResourceManager.GetString("SystemInfo", userlanguage);
            this.lblCurrentUseInfo.Text = ResourceManager.GetString("CurrentUseInfo", userlanguage);
            this.lblLiveMeeting.Text = ResourceManager.GetString("LiveMeeting", userlanguage);
            this.lblAttendeeTotal.Text = ResourceManager.GetString("BriefTotal", userlanguage);
            this.lblOnlineTotal.Text = ResourceManager.GetString("OnlineTotal", userlanguage);
            this.lbtDetail.Text = ResourceManager.GetString("ShowDetail", userlanguage);
            this.lbtDetail.ToolTip = ResourceManager.GetString("ShowInProgressMeetingsHint", userlanguage);
        }
        /// <summary>
        /// GetCurrentInfo方法,获取DataSet
        /// </summary>
        private void GetCurrentInfo()
        {
            int meetingsCount;//会议室中在线会议室数量
            int usersCount;//正在使用的数
            int briefTotal;//简报已占用的总数
            NodesettingBLL nodeSettingBZ = new NodesettingBLL();
            MeetingRoomBLL meetingRoomBZ = new MeetingRoomBLL();
            MeetingRoom1BLL meetingRoom1BZ = new MeetingRoom1BLL();
            meetingsCount = meetingRoomBZ.SumOnlineMeetingsCount();
            usersCount = meetingRoomBZ.SumOnlineUsersCount();
            briefTotal = meetingRoomBZ.SumBrief();
            // Example: 3 local live meetings and 2 from MeetingRoom1BLL show as 5; the user and
            // brief totals add up the same way.
            if (nodeSettingBZ.CheckIfSecondaryServer())//如果是子服务器的话要把级联的数据添加到里面
            {
                meetingsCount += meetingRoom1BZ.SumOnlineMeetingsCount();
                usersCount += meetingRoom1BZ.SumOnlineUsersCount();
                briefTotal += meetingRoom1BZ.SumBrief();
            }
            this.lblLiveMeetingData.Text = meetingsCount.ToString();
            // The attendee-total label shows the brief sum, not the user count.
            this.lblAttendeeTotalData.Text = briefTotal.ToString();
            this.lblOnlineTotalData.Text = usersCount.ToString();
        }
        /// <summary>
        /// 点击详细显示实时会议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtDetail_Click(object sender, EventArgs e)
        {
            //跳转到正在进行的会议室页面
            Response.Redirect("~/Meeting/InProgressMeetings.aspx");
        }
    }
}
