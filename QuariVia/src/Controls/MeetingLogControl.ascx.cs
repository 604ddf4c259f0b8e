/*
 * Shows the enter and exit log of one meeting, taken from the meetingId query string, as a paged
 * list that can be filtered by user name. Page_Load admits user types "0" and "1", hides the Back
 * button, ties Enter in the name box to Query and localizes the texts on every request. It binds
 * the full log only on the first load. Every bind strips single quotes from the name box and sends
 * an empty filter to GetByMeetingId and a non-empty one to GetAttendeeLog. The public GetOperate
 * turns a stored flag into the localized operation name.
 */
namespace QuariVia.Controls {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class MeetingLogControl : System.Web.UI.UserControl {
        #region Filed

        private String language;        //当前所选择语言
        /// <summary>
        /// Kept as the raw query string text and passed on to the log queries as a string.
        /// </summary>
        private String meetingId;

        //text
        public string userName;         //用户名
        /// <summary>
        /// These public fields hold localized column headings, not log data.
        /// </summary>
        public string beTime;           //操作时间
        public string operate;          //操作
        public string noDataReturnedHint;     //提示没有相关列表

        #endregion

        #region

        protected void Page_Load(object sender, EventArgs e) {
            //用户没有登录，则跳转到登录页面
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty)
                || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1"))) {
                Response.Redirect("~/Login.aspx");
            }

            //初始化语言
            language = SuperVComponents.Utilities.InitLanguage();
            meetingId = Request.QueryString["meetingId"].ToString();
            //初始化焦点及控件状态
            btnBack.Visible = false;
            // Back is hidden on every request and shown again only by btnQuery_Click, which runs
            // after Page_Load, so it is visible only in the response to a query.
            txtUserName.Focus();

            //使回车按钮等效于查询按钮的点击事件
            SuperVComponents.Utilities.TieButton(Page, txtUserName, btnQuery);

            //显示文字
            ShowText(language);

            if (!IsPostBack) {
                //调用数据库函数绑定列表
                BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
            }
        }

        #region Private Method

        /// <summary>
        /// 绑定数据到列表
        /// </summary>
        /// <param name="meetingId"></param>
        /// <param name="userName"></param>
        private void BindData(String meetingId, String userName) {
            //实例化cs中的方法
            var mlogProperty = new BLL.MeetinglogBLL();
            // Example: the filter "Li" calls GetAttendeeLog(meetingId, "Li"), while an empty box
            // (already trimmed) lists the whole log for the meeting.
            if (String.IsNullOrEmpty(userName))
                lvMeetingLog.DataSource = mlogProperty.GetByMeetingId(meetingId);
            else
                lvMeetingLog.DataSource = mlogProperty.GetAttendeeLog(meetingId,userName);
            lvMeetingLog.DataKeyNames = new String[] { "id"};
            lvMeetingLog.DataBind();
        }

        #endregion

        /// <summary>
        /// 列表分页功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lvMeetingLog_PagePropertiesChanging(
            Object sender, System.Web.UI.WebControls.PagePropertiesChangingEventArgs e) {

            // Passes the current filter text again, so paging moves through the filtered results.
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);

            //绑定数据
            BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// 将文本对应的语言资源写入列表标题
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(String userlanguage) {
            userName = SuperVComponents.ResourceManager.GetString("Username", userlanguage);
            beTime = SuperVComponents.ResourceManager.GetString("Time", userlanguage);
            operate = SuperVComponents.ResourceManager.GetString("Operate", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoDataReturnedForMeetinglog", userlanguage);
            lblMyReports.Text = SuperVComponents.ResourceManager.GetString("MyReports", userlanguage);
            this.btnQuery.Text = SuperVComponents.ResourceManager.GetString("Query", userlanguage);
            this.btnBack.Text = SuperVComponents.ResourceManager.GetString("Back", userlanguage);
            this.btnExit.Text = SuperVComponents.ResourceManager.GetString("Back", userlanguage);
            txtUserName_TextBoxWatermarkExtender.WatermarkText = SuperVComponents.ResourceManager.GetString("Username", userlanguage);
            rfvUserName.ErrorMessage = SuperVComponents.ResourceManager.GetString("QueryContentNull", userlanguage);
        }

        /// <summary>
        /// 根据flag返回操作名称
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string GetOperate(string flag) {
            // Only "1" counts as entering the room; any other value, including null, is shown as
            // leaving.
            if (flag == "1")
                return SuperVComponents.ResourceManager.GetString("EnterRoom", language);
            else
                return SuperVComponents.ResourceManager.GetString("ExitRoom", language);
        }
        #endregion

        #region Event Handle

        /// <summary>
        /// 查询触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnQuery_Click(object sender, EventArgs e) {
            btnBack.Visible = true; //查询后"返回"按钮才能显示
            //调用数据库函数绑定列表
            Pager.SetPageProperties(0, Pager.MaximumRows, false);
            // The pager was reset just before to row 0 with the page size kept, so a new filter
            // always starts on its first page.
            BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// 返回触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack_Click(object sender, EventArgs e) {
            //清空查询条件
            txtUserName.Text = String.Empty;
            //调用数据库函数绑定列表
            BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// 退出按钮的触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExit_Click(object sender, EventArgs e) {
            //指定页面跳转到报表列表
            Response.Redirect("MyReports.aspx");
        }

        #endregion
    }
}
