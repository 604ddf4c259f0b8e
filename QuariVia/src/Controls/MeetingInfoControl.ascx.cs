/*
 * Shows the details of the meeting named by the meetingId query value, or hands the request to
 * CheckOS.aspx when that meeting is already in progress. Both the in-progress check and the detail
 * load use MeetingRoom1BLL when the ID contains "JLROOM" after its first character, and
 * MeetingRoomBLL otherwise; both branches fill the same labels. LoadData runs on every request
 * that is not transferred, while captions are set only on first load. GetDuration turns the begin
 * and end times into an hours-and-minutes text, or into the end time plus an end marker for long
 * meetings.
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
using BLL;
using Model;

namespace QuariVia.Controls
{
    public partial class MeetingInfoControl : System.Web.UI.UserControl
    {
        //语言变量
        private string language;
        //会议ID变量
        private string meetingId;

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //初始化语言
            language = SuperVComponents.Utilities.InitLanguage();
            //赋上会议的ID
            meetingId = Request.QueryString["meetingId"].ToString();
            //判断会议是否已经开始
            if (CheckMeetingOngoing(meetingId))
            {
                // Server.Transfer ends the current response, so for an ongoing meeting neither
                // LoadData nor ShowText runs here; the ID is passed on in the query string.
                Server.Transfer("~/Meeting/CheckOS.aspx?meetingId=" + meetingId);
            }
            else
            {
                //加载会议信息
                LoadData(meetingId);
            }
            // Captions are set only on first load, while the data labels are refilled on every
            // request that reaches LoadData.
            if (!Page.IsPostBack)
            {
                ShowText(language);
            }
        }
        /// <summary>
        /// 显示文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            this.lblMeetingInfo.Text = ResourceManager.GetString("MeetingInfo", userlanguage);
            this.lblMeetingTheme.Text = ResourceManager.GetString("MeetingTheme", userlanguage);
            this.lblContractUser.Text = ResourceManager.GetString("ContractUser", userlanguage);
            this.lblState.Text = ResourceManager.GetString("MeetingState", userlanguage);
            this.lblMeetingID.Text = ResourceManager.GetString("MeetingID", userlanguage);
            this.lblBeginTime.Text = ResourceManager.GetString("BeginTime", userlanguage);
            this.lblContinue.Text = ResourceManager.GetString("Continue", userlanguage);
            this.lblAttendeeCount.Text = ResourceManager.GetString("AttendeeCount", userlanguage);
            this.btnBack.Text = ResourceManager.GetString("Cancel", userlanguage);
        }

        /// <summary>
        /// CheckOS的方法，检查会议是否已经开始
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>   
        private bool CheckMeetingOngoing(string meetingId)
        {
            bool iFlag;
            // IndexOf > 0 matches only when "JLROOM" appears after position 0; an ID that starts
            // with it goes to MeetingRoomBLL.
            if (meetingId.IndexOf("JLROOM") > 0)//判断会议ID是否包含JLROOM
            {
                MeetingRoom1BLL meetingRoom1BZ = new MeetingRoom1BLL();
                iFlag = meetingRoom1BZ.CheckIfMeetingInProgress(meetingId.ToString());
            }
            else
            {
                MeetingRoomBLL meetingRoomBZ = new MeetingRoomBLL();
                iFlag = meetingRoomBZ.CheckIfMeetingInProgress(meetingId.ToString());
            }
            return iFlag;
        }
        /// <summary>
        /// 加载会议信息
        /// </summary>
        /// <param name="meetingId"></param>
        private void LoadData(string meetingId)
        {
            //首先判断会议的ID中是否含JLRoom字符
            if (meetingId.IndexOf("JLROOM") > 0)
            {
                MeetingRoom1BLL meetingRoom1BZ = new MeetingRoom1BLL();
                MeetingRoom1 meetingRoom1 = new MeetingRoom1();
                // The JLROOM branch reads a MeetingRoom1 record whose fields mirror MeetingRoom in
                // the other branch; the name, contact user and ID are HTML-encoded before display.
                meetingRoom1 = meetingRoom1BZ.GetById(meetingId.ToString());
                this.lblMeetingThemeData.Text = HttpUtility.HtmlEncode(meetingRoom1.MeetingName);
                this.lblContractUserData.Text = HttpUtility.HtmlEncode(meetingRoom1.ContractUser);
                this.lblMeetingIDData.Text = HttpUtility.HtmlEncode(meetingRoom1.Meetingid);
                this.lblBeginTimeData.Text = meetingRoom1.BeginTime.ToString();
                // Both times go through ToString and are parsed back by GetDuration with
                // DateTime.Parse, so formatting and parsing use the same current culture.
                this.lblContinueData.Text = GetDuration(meetingRoom1.BeginTime.ToString(), meetingRoom1.EndTime.ToString());
                this.lblAttendeeCountData.Text = meetingRoom1.Brief.ToString();
                // Flag "0" means not started, "1" means ongoing, and any other value shows as
                // ended; for an ongoing meeting, FunctionList "1" adds the lock marker and turns
                // the text red.
                if (meetingRoom1.Flag.ToString() == "0")
                {
                    this.lblStateData.Text = ResourceManager.GetString("Notstarted", language);
                }
                else if (meetingRoom1.Flag.ToString() == "1")
                {
                    if (meetingRoom1.FunctionList.ToString() == "1")
                    {
                        this.lblStateData.Text = ResourceManager.GetString("Ongoing", language) + "(" + ResourceManager.GetString("Lock", language) + ")";
                        this.lblStateData.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.lblStateData.Text = ResourceManager.GetString("Ongoing", language);
                    }
                }
                else
                {
                    this.lblStateData.Text = ResourceManager.GetString("Ended", language);
                }
            }
            else
            {
                MeetingRoomBLL meetingRoomBZ = new MeetingRoomBLL();
                MeetingRoom meetingRoom = new MeetingRoom();  
                meetingRoom = meetingRoomBZ.GetById(meetingId.ToString());
                this.lblMeetingThemeData.Text = HttpUtility.HtmlEncode(meetingRoom.MeetingName);
                this.lblContractUserData.Text = HttpUtility.HtmlEncode(meetingRoom.ContractUser);
                this.lblMeetingIDData.Text = HttpUtility.HtmlEncode(meetingRoom.Meetingid.ToString());
                this.lblBeginTimeData.Text = meetingRoom.BeginTime.ToString();
                this.lblContinueData.Text = GetDuration(meetingRoom.BeginTime.ToString(), meetingRoom.EndTime.ToString()); ;
                this.lblAttendeeCountData.Text = meetingRoom.Brief .ToString();
                // Same state mapping as the JLROOM branch, applied to the MeetingRoom record.
                if (meetingRoom.Flag.ToString() == "0")
                {
                    this.lblStateData.Text = ResourceManager.GetString("Notstarted", language);
                }
                else if (meetingRoom.Flag.ToString() == "1")
                {
                    if (meetingRoom.FunctionList.ToString() == "1")
                    {
                        this.lblStateData.Text = ResourceManager.GetString("Ongoing", language) + "(" + ResourceManager.GetString("Lock", language) + ")";
                        this.lblStateData.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.lblStateData.Text = ResourceManager.GetString("Ongoing", language);
                    }
                }
                else
                {
                    this.lblStateData.Text = ResourceManager.GetString("Ended", language);
                }
            }
        }
        /// <summary>
        /// 取消按纽事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Goes to Default.aspx one level above the current page's folder.
            Response.Redirect("../Default.aspx");
        }
        /// <summary>
        /// 取得会议持续的时间,传入开始时间和结束时间,返回时分字符串,例如 2013年2月27日 15:03
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public string GetDuration(string beginTime, string endTime)
        {
            string HourCount;
            string MinuteCount;
            // Both times become TimeSpans of their ticks so they can be subtracted; Duration takes
            // the absolute value, so the order of the two arguments does not matter.
            TimeSpan ts1 = new TimeSpan(DateTime.Parse(beginTime).Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime.Parse(endTime).Ticks);
            TimeSpan ts = ts1.Subtract(ts2).Duration();//两时间相减并取绝对值
            // ts.Hours and ts.Minutes are components (0-23 and 0-59), not totals; a zero part is
            // left out entirely, and seconds are ignored.
            if (ts.Hours != 0)
            {
                HourCount = ts.Hours.ToString() + ResourceManager.GetString("Hours", language);
            }
            else
            {
                HourCount = string.Empty;
            }
            if (ts.Minutes != 0)
            {
                MinuteCount = ts.Minutes.ToString() + ResourceManager.GetString("Minutes", language);
            }
            else
            {
                MinuteCount = string.Empty;
            }
            // Example: 09:00 to 10:30 has Hours 1 and Minutes 30 and returns "1", the "Hours"
            // text, "30" and the "Minutes" text; 08:00 to 21:30 has Hours 13 and instead returns
            // the end time with the "End" text, as does any span of a day or more.
            if (ts.Days > 0 || ts.Hours > 12)
            {
                // endTime is not encoded here. The "&nbsp;" is meant to render as a space in the
                // label.
                return endTime + "&nbsp;" + ResourceManager.GetString("End", language);
            }
            else
            {
                // This is reached when Days is 0 and Hours is 12 or less; a span shorter than one
                // minute yields an empty string.
                return HourCount + MinuteCount;
            }
        }
    }
}
