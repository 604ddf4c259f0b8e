/*
 * Shows a paged list of meetings, either for one day or as a search by meeting name, and picks the
 * query from the user type kept in session. The chosen day lives only as long-date text in
 * lblDate. Each rebinding handler parses that text into a "yyyy-MM-dd HH:mm:ss" string, which is
 * always midnight, and passes it to BindData together with the search text stripped of single
 * quotes. When NodesettingBLL reports a secondary server, the button handlers also refill the
 * cascade list through BindCascadeMeetingList with the same two values. Page_Load has to run on
 * every request because it sets language, userType and userName, which BindData, GetDuration and
 * ShowStat read.
 */
namespace QuariVia.Controls
{
    using BLL;
    using Model;
    using SuperVComponents;
    using System;
    using System.Data;
    using System.Globalization;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public class MeetingListControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Page_Load sets these three fields again on every request, and they are not kept between
        /// postbacks, so every method that reads them depends on Page_Load having run first.
        /// </summary>
        private string language;
        private string userType;
        private string userName;

        /// <summary>
        /// ShowText fills these public captions with localized text on every request; as plain
        /// instance fields they start out null on each new control instance.
        /// </summary>
        public string meetingId;
        public string meetingName;
        public string beginTime;
        public string duration;
        public string onlineCount;
        public string state;
        public string noDataReturnedHint;
        public string joinMeetingTip;
        public string contractUser;

        protected UpdatePanel UpdatePanel1;
        protected Label lblMeetingList;
        protected Panel panelQueryByDate;
        protected ImageButton ibtPreDay;
        protected Label lblDate;
        protected ImageButton ibtNextDay;
        protected LinkButton lbtToday;
        protected LinkButton lbtTomorrow;
        protected HyperLink hlkCalendar;
        protected AjaxControlToolkit.ModalPopupExtender hlkCalendar_ModalPopupExtender;
        protected Button btnRefresh;
        protected TextBox txtMeetingName;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtMeetingName_TextBoxWatermarkExtender;
        protected Button btnQuery;
        protected Button btnBack;
        protected RequiredFieldValidator rfvMeetingName;
        protected ListView lvMeetingsList;
        protected DataPager Pager;
        protected Panel panelCascadeMeetingsList;
        protected Label lblCascadeMeetingsList;
        protected ListView lvCascadeMeetingsList;
        protected DataPager Pager1;
        protected Panel panelCalendar;
        protected Panel panelCalendarTitle;
        protected Label lblSlectDate;
        protected UpdatePanel UpdatePanel2;
        protected ImageButton ibtShut;
        protected Button btnOK;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            CultureInfo culture = new CultureInfo(language);

            //检测当前用户权限
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty)
            {
                //为匿名用户或普通签署用户
                userType = "3";
                // A userType of "3" matches neither the "0" check nor the "1"/"2" check in
                // BindData, so anonymous visitors get the unregistered-user queries.
                userName = string.Empty;
            }
            else
            {
                //为已经注册的用户
                userType = Session["UserType"].ToString();
                // The session's type value is used as text: "0" selects the admin queries, "1" or
                // "2" the registered-user queries filtered by userName, and any other value falls
                // back to the unregistered queries.
                userName = Session["UserName"].ToString();
            }

            //设置焦点
            txtMeetingName.Focus();
            //设置回车键的动作
            Utilities.TieButton(this.Page, txtMeetingName, btnQuery);

            // ShowText also runs on postbacks because the public caption fields are not kept in
            // view state and would otherwise be null when the page renders.
            ShowText(language);

            //进行会议列表的绑定
           
            if (!IsPostBack)
            {
                btnBack.Visible = false;
                // lblDate is the only record of the selected day; its text survives postbacks
                // through view state. The "D" long-date pattern of the user's culture stores no
                // time of day.
                lblDate.Text = DateTime.Now.ToString("D", culture);
                // On first load the search box is empty, so BindData takes its date branch;
                // parsing the long date and reformatting it gives that day at 00:00:00.
                BindData(txtMeetingName.Text.Trim().Replace("'",""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));

                NodesettingBLL settingBLL = new NodesettingBLL();
                // The cascade panel is shown only on a secondary server; on postbacks the panel
                // keeps the visibility set here.
                if (settingBLL.CheckIfSecondaryServer() == true)
                {
                    panelCascadeMeetingsList.Visible = true;
                    BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    panelCascadeMeetingsList.Visible = false;
                }
            }            
        }

        /// <summary>
        /// Picks one of six MeetingRoomBLL queries. An empty name lists meetings for meetingTime; a
        /// non-empty name searches by name and ignores meetingTime. Within each branch, userType
        /// "0" gets the admin query, "1" or "2" the registered-user query for userName, and any
        /// other value the unregistered query.
        /// </summary>
        private void BindData(string meetingName, string meetingTime)
        {
            MeetingRoomBLL roomBLL = new MeetingRoomBLL();            
                   
            if (meetingName == string.Empty)
            {
                if (userType == "0")
                {
                    //为管理员的时候
                    this.lvMeetingsList.DataSource = roomBLL.GetMeetingsListForAdmin(meetingTime);
                }
                else if (userType == "1" || userType == "2")
                {
                    //为注册的用户的时候
                    this.lvMeetingsList.DataSource = roomBLL.GetMeetingsListForRegisterUsers(userName, meetingTime);
                }
                else
                {
                    this.lvMeetingsList.DataSource = roomBLL.GetMeetingsListForNoReg(meetingTime);
                }
            }
            else
            {
                if (userType == "0")
                {
                    //为管理员的时候
                    this.lvMeetingsList.DataSource = roomBLL.GetQueryResultForAdmin(meetingName);
                }
                else if (userType == "1" || userType == "2")
                {
                    //为注册的用户的时候                   
                    this.lvMeetingsList.DataSource = roomBLL.GetQueryResultForRegisterUsers(userName, meetingName);
                }
                else
                {
                    this.lvMeetingsList.DataSource = roomBLL.GetQueryResultForNoReg(meetingName);
                }
            }

            // Whichever query runs, its rows must carry a MeetingID column, because that column
            // becomes the ListView's data key.
            this.lvMeetingsList.DataKeyNames = new string[] { "MeetingID" };
            // The ListView is bound from an in-memory DataSource and keeps no rows of its own
            // between postbacks, so every handler that changes the page, date or search calls this
            // method again.
            lvMeetingsList.DataBind();

        }

        /// <summary>
        /// Follows the same empty-name rule as BindData but has no user-type split; it reads
        /// through MeetingRoom1BLL and fills the cascade ListView.
        /// </summary>
        private void BindCascadeMeetingList(string meetingName, string meetingTime)
        {
            MeetingRoom1BLL roomBLL = new MeetingRoom1BLL();

            if (meetingName == string.Empty)
            {
                this.lvCascadeMeetingsList.DataSource = roomBLL.GetMeetingsList(meetingTime);
            }
            else
            {
                this.lvCascadeMeetingsList.DataSource = roomBLL.GetQueryResult(meetingName);
            }

            this.lvCascadeMeetingsList.DataKeyNames = new string[] { "MeetingID" };
            lvCascadeMeetingsList.DataBind();
        }

        /// <summary>
        /// Stores the new start row and page size on the pager without rebinding, then rebinds with
        /// the current search text and date so the ListView shows the new page. The filters are
        /// read back from the controls because nothing else holds them.
        /// </summary>
        protected void lvMeetingsList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            //set current page startindex, max rows and rebind to false
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// Same as the handler above, but for the cascade list: it pages through Pager1 and rebinds
        /// only that list.
        /// </summary>
        protected void lvCascadeMeetingsList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            //set current page startindex, max rows and rebind to false
            Pager1.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// Only the "Enter" command is handled. Its command argument is appended to the
        /// ShowInfo.aspx query string as meetingId; any other command name falls through and does
        /// nothing.
        /// </summary>
        protected void EnterRoom_Command(object sender, CommandEventArgs e)
        {
            string cmdName = e.CommandName.ToString();
            switch (cmdName)
            {
                case "Enter":
                    //进入会议室
                    Response.Redirect("~/Meeting/ShowInfo.aspx?meetingId=" + e.CommandArgument.ToString());
                    break;
            }
        }

        /// <summary>
        /// Looks up every caption for userlanguage. The first group fills the public string fields;
        /// the rest set control texts, tooltips, the watermark and the validator message.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            meetingId = ResourceManager.GetString("MeetingID", userlanguage);
            meetingName = ResourceManager.GetString("MeetingTheme", userlanguage);
            contractUser = ResourceManager.GetString("ContractUser", userlanguage);
            beginTime = ResourceManager.GetString("BeginTime", userlanguage);
            duration = ResourceManager.GetString("Continue", userlanguage);
            onlineCount = ResourceManager.GetString("OnlineCount", userlanguage);
            state = ResourceManager.GetString("MeetingState", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForJoinMeeting", userlanguage);
            joinMeetingTip = ResourceManager.GetString("ClickToJoinMeeting", userlanguage);

            lblMeetingList.Text = ResourceManager.GetString("MeetingList", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            txtMeetingName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("MeetingTheme", userlanguage);

            lblSlectDate.Text = ResourceManager.GetString("SelectDate", userlanguage);

            rfvMeetingName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
            btnOK.Text = ResourceManager.GetString("OK", userlanguage);
            lbtToday.Text = ResourceManager.GetString("Today", userlanguage);
            lbtTomorrow.Text = ResourceManager.GetString("Tomorrow", userlanguage);
            ibtPreDay.ToolTip = ResourceManager.GetString("TheDayBefore", userlanguage);
            ibtNextDay.ToolTip = ResourceManager.GetString("NextDay", userlanguage);
            hlkCalendar.ToolTip = ResourceManager.GetString("Calendar", userlanguage);
            btnRefresh.ToolTip = ResourceManager.GetString("Refresh", userlanguage);
            lblCascadeMeetingsList.Text = ResourceManager.GetString("CascadeMeetingList", userlanguage);
        }

        /// <summary>
        /// 获取会议持续的间隔时间
        /// </summary>
        public string GetDuration(string beginTime, string endTime)
        {
            // Subtracting the two tick-based spans gives endTime minus beginTime, and Duration()
            // makes it positive, so argument order does not matter. For example, 09:00 to 10:30
            // returns "1" + Hours text + "30" + Minutes text. A zero part is left out, so equal
            // times return an empty string.
            string hours, minutes;
            TimeSpan bSpan = new TimeSpan(DateTime.Parse(beginTime).Ticks);
            TimeSpan eSpan = new TimeSpan(DateTime.Parse(endTime).Ticks);
            //获得两个时间的时间差
            TimeSpan ts = eSpan.Subtract(bSpan).Duration();
            
            if (ts.Hours != 0)
            {
                hours = ts.Hours.ToString() + ResourceManager.GetString("Hours", language);
            }
            else
            {
                hours = string.Empty;
            }

            if (ts.Minutes != 0)
            {
                minutes = ts.Minutes.ToString() + ResourceManager.GetString("Minutes", language);
            }
            else
            {
                minutes = string.Empty;
            }

            // Spans of a day or more, or over 12 hours, show endTime + "&nbsp;" + the End caption
            // instead. ts.Hours is only the 0–23 hour part, so a 25-hour span passes this test
            // through Days (1 day, 1 hour).
            if (ts.Days >= 1 || ts.Hours > 12)
            {
                return (endTime + "&nbsp;" + ResourceManager.GetString("End", language));
            }
            else
            {
                return hours + minutes;
            }
        }

        /// <summary>
        /// 显示会议状态
        /// </summary>
        public string ShowStat(string flag, string functionList)
        {
            // A flag of "0" means not started. A flag of "1" means in progress, shown as Lock when
            // functionList is exactly "1" and as Ongoing otherwise. Any other flag, null included,
            // is shown as Ended.
            if (flag == "0")
            {
                //会议未开始
                return ResourceManager.GetString("Notstarted", language);
            }
            else if (flag == "1")
            {
                //会议正在进行中
                if (functionList == "1")
                {
                    return ResourceManager.GetString("Lock", language);
                }
                else
                {
                    return ResourceManager.GetString("Ongoing", language);
                }
            }
            else
            {
                //会议已结束
                return ResourceManager.GetString("Ended", language);
            }
        }

        /// <summary>
        /// 检索按钮的单击事件：根据会议主题名进行会议条件的检索
        /// </summary>
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // Moves back to the first page, keeping the page size, so the new result set is shown
            // from its first row.
            Pager.SetPageProperties(0, Pager.MaximumRows, false);
            // The name branch of BindData ignores the date, so the date controls are hidden below
            // while search results are shown.
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            btnBack.Visible = true;

            //将根据日期查询会议列表的相关控件隐藏
            panelQueryByDate.Visible = false;
            // The heading becomes the list caption plus a query-result suffix, and it stays that
            // way until the Back button runs ShowText's caption path again on the next request.
            lblMeetingList.Text = ResourceManager.GetString("MeetingList", language) + "-" + ResourceManager.GetString("MeetingQueryResult", language);

            NodesettingBLL settingBLL = new NodesettingBLL();
            if (settingBLL.CheckIfSecondaryServer() == true)
            {
                BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// 返回按钮的单击事件：返回到会议列表，又可以根据日期查询会议列表
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the text before rebinding sends BindData and BindCascadeMeetingList back to
            // their date branch for the day still shown in lblDate.
            txtMeetingName.Text = string.Empty;
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));

            NodesettingBLL settingBLL = new NodesettingBLL();
            if (settingBLL.CheckIfSecondaryServer() == true)
            {
                BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }

            //将根据日期查询会议列表的相关控件显示
            panelQueryByDate.Visible = true;
            btnBack.Visible = false;
        }

        /// <summary>
        /// 刷新按钮的单击事件：
        /// </summary>
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reruns whatever query is current: a name search if the box has text, otherwise the
            // list for the day in lblDate.
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));

            NodesettingBLL settingBLL = new NodesettingBLL();
            if (settingBLL.CheckIfSecondaryServer() == true)
            {
                BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// 前一天按钮的单击事件：根据指定的时间查询大于等于指定时间的会议列表
        /// </summary>
        protected void ibtPreDay_Click(object sender, ImageClickEventArgs e)
        {
            // The name is cleared first so the rebinding below lists by date rather than
            // searching.
            txtMeetingName.Text = string.Empty;
            CultureInfo culture = new CultureInfo(language);
            // Parses the shown long date, steps back one day and writes it back in the same
            // format; the rebinding then uses midnight of that earlier day.
            lblDate.Text = DateTime.Parse(lblDate.Text).AddDays(-1).ToString("D", culture);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));

            NodesettingBLL settingBLL = new NodesettingBLL();
            if (settingBLL.CheckIfSecondaryServer() == true)
            {
                BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// 下一天按钮的单击事件：根据指定的时间查询大于等于指定时间的会议列表
        /// </summary>
        protected void ibtNextDay_Click(object sender, ImageClickEventArgs e)
        {
            txtMeetingName.Text = string.Empty;
            CultureInfo culture = new CultureInfo(language);
            // Mirrors the previous-day handler but steps forward one day from the shown date.
            lblDate.Text = DateTime.Parse(lblDate.Text).AddDays(1).ToString("D", culture);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));

            NodesettingBLL settingBLL = new NodesettingBLL();
            if (settingBLL.CheckIfSecondaryServer() == true)
            {
                BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// 当前日期按钮的单击事件：根据当前日期查询会议列表
        /// </summary>
        protected void lbtToday_Click(object sender, EventArgs e)
        {
            txtMeetingName.Text = string.Empty;
            CultureInfo culture = new CultureInfo(language);
            // Resets to the current day from the server clock rather than stepping from the shown
            // date.
            lblDate.Text = DateTime.Now.ToString("D", culture);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            NodesettingBLL settingBLL = new NodesettingBLL();
            if (settingBLL.CheckIfSecondaryServer() == true)
            {
                BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// 明天按钮的单击事件：根据第二天的时间查询大于等于第二天时间的会议列表
        /// </summary>
        protected void lbtTomorrow_Click(object sender, EventArgs e)
        {
            txtMeetingName.Text = string.Empty;
            CultureInfo culture = new CultureInfo(language);
            // Tomorrow is counted from the server's current date, not from the day shown in
            // lblDate.
            lblDate.Text = DateTime.Now.AddDays(1).ToString("D", culture);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));

            NodesettingBLL settingBLL = new NodesettingBLL();
            if (settingBLL.CheckIfSecondaryServer() == true)
            {
                BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// 关闭日历控件按钮的单击事件：关闭日历控件
        /// </summary>
        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
            //由于设置了CancelControlID="ibtShut"为此按钮，设置该属性后，单击此按钮的事件将再无触发点
        }

        /// <summary>
        /// 日历控件的确认按钮的单击事件
        /// </summary>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            // Runs only when the request carries a SelectedDate cookie; without one, the shown
            // date and the lists stay as they were.
            if (System.Web.HttpContext.Current.Request.Cookies["SelectedDate"] != null)
            {
                CultureInfo culture = new CultureInfo(language);
                // Unlike the other date handlers, this one leaves the search text as it is, so a
                // non-empty name still produces a name search.
                lblDate.Text = DateTime.Parse(System.Web.HttpContext.Current.Request.Cookies["SelectedDate"].Value).ToString("D", culture);
                BindData(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                NodesettingBLL settingBLL = new NodesettingBLL();
                if (settingBLL.CheckIfSecondaryServer() == true)
                {
                    BindCascadeMeetingList(txtMeetingName.Text.Trim().Replace("'", ""), DateTime.Parse(lblDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                }

                // The cookie is sent back with an expiry ten days in the past so the browser drops
                // it, and a later OK click without a new selection changes nothing.
                HttpCookie cookSelectedDate = Request.Cookies["SelectedDate"];
                cookSelectedDate.Expires = DateTime.Today.AddDays(-10);
                Response.Cookies.Add(cookSelectedDate);
            }
        }
    }
}
