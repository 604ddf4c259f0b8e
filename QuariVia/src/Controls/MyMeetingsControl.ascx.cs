/*
 * Lists the logged-in user's meetings, filtered by meeting name, with paging and checkbox-driven
 * actions. Page_Load admits user types "0" and "1", hides Back, ties Enter in the name box to
 * Query and localizes every text on each request. It binds the list only on the first load, and
 * every later rebind reuses the name box with single quotes stripped. Edit and Show Detail require
 * exactly one checked row on the current page and redirect with backFlag=2, Edit only when the
 * meeting passes CheckIfMeetingEnd. Delete removes every checked row and rebinds. The public
 * ShowStat turns a state flag into status text.
 */
namespace QuariVia.Controls {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public partial class MyMeetingsControl : System.Web.UI.UserControl {
        #region Filed

        private string language;            //当前所选择语言
        /// <summary>
        /// Session login name, passed to GetMyMeetings together with the name filter.
        /// </summary>
        private string userName;            //当前登录用户名

        //text
        public string select;               //选择
        /// <summary>
        /// Holds the localized heading for the meeting ID column, not an ID; meetingName and the
        /// other public text fields are headings too.
        /// </summary>
        public string meetingId;            //会议室ID
        public string meetingName;          //会议室名称
        public string beginTime;            //开始时间
        public string endTime;              //持续时间
        public string state;                //状态
        public string update;               //会议室资料
        public string delete;               //删除
        public string noDataReturnedHint;   //提示没有相关列表
        public string showDetailTip;
        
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
            userName = Session["UserName"].ToString();
            //初始化焦点及控件状态
            btnBack.Visible = false;
            // Back is hidden on each request; btnQuery_Click runs after Page_Load and shows it, so
            // it appears only in the response to a query.
            this.txtMeetingName.Focus();

            //使回车按钮等效于查询按钮的点击事件
            SuperVComponents.Utilities.TieButton(Page, txtMeetingName, btnQuery);

            //显示文字
            ShowText(language);

            if (!IsPostBack) {
                //调用数据库函数绑定列表
                BindData(txtMeetingName.Text.Trim().Replace("'", ""));
            }
        }

        #region Private Method

        /// <summary>
        /// 绑定数据到列表
        /// </summary>
        /// <param name="meetingName"></param>
        private void BindData(String meetingName) {
            //实例化cs中的方法
            BLL.MeetingRoomBLL mrProperty = new BLL.MeetingRoomBLL();            
            //绑定列表
            lvMeetingsList.DataSource = mrProperty.GetMyMeetings(userName, meetingName);
            // Keys rows by MeetingID, so DataKeys[i] yields the meeting ID of the i-th displayed
            // row for edit, delete and detail.
            lvMeetingsList.DataKeyNames = new String[] { "MeetingID" };
            lvMeetingsList.DataBind();
        }

        #endregion

        /// <summary>
        /// 列表分页功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lvMeetingsList_PagePropertiesChanging(
            Object sender, System.Web.UI.WebControls.PagePropertiesChangingEventArgs e) {

            // The pager moves without binding and BindData supplies the rows with the same name
            // filter, so paging stays within the filtered results.
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);

            //绑定数据
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// 点击会议室ID超链接触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void MeetingRoom_Command(Object sender, CommandEventArgs e) {
            // Only the "Detail" command is handled, with CommandArgument used as the meeting ID;
            // any other command name does nothing.
            switch (e.CommandName.ToString()) {
                case "Detail":
                    //打开页面MeetingDetail.aspx的ID参数
                    Response.Redirect("MeetingDetail.aspx?meetingId=" + e.CommandArgument.ToString() + "&backFlag=2");                  
                    break;
            }
        }

        /// <summary>
        /// 将文本对应的语言资源写入列表标题
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(String userlanguage) {
            select = SuperVComponents.ResourceManager.GetString("Select", userlanguage);
            meetingId = SuperVComponents.ResourceManager.GetString("MeetingID", userlanguage);
            meetingName = SuperVComponents.ResourceManager.GetString("MeetingTheme", userlanguage);
            beginTime = SuperVComponents.ResourceManager.GetString("BeginTime", userlanguage);
            endTime = SuperVComponents.ResourceManager.GetString("EndTime", userlanguage);
            state = SuperVComponents.ResourceManager.GetString("MeetingState", userlanguage);
            update = SuperVComponents.ResourceManager.GetString("Edit", userlanguage);
            delete = SuperVComponents.ResourceManager.GetString("Delete", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoDataReturnedForMyMeetings", userlanguage);
            showDetailTip = SuperVComponents.ResourceManager.GetString("ClickToShowDetail", userlanguage);
            lblMyMeetings.Text = SuperVComponents.ResourceManager.GetString("MyMeetings", userlanguage);
            this.btnQuery.Text = SuperVComponents.ResourceManager.GetString("Query", userlanguage);
            this.btnBack.Text = SuperVComponents.ResourceManager.GetString("Back", userlanguage);
            this.btnNewMeeting.Text = SuperVComponents.ResourceManager.GetString("NewMeeting", userlanguage);
            this.btnEdit.Text = SuperVComponents.ResourceManager.GetString("Edit", userlanguage);
            this.btnSelectAll.Text = SuperVComponents.ResourceManager.GetString("SelectAll", userlanguage);
            this.btnClearAll.Text = SuperVComponents.ResourceManager.GetString("ClearAll", userlanguage);
            this.btnDelete.Text = SuperVComponents.ResourceManager.GetString("Delete", userlanguage);
            this.btnShowDetail.Text = SuperVComponents.ResourceManager.GetString("ShowDetail", userlanguage);
            txtMeetingName_TextBoxWatermarkExtender.WatermarkText = SuperVComponents.ResourceManager.GetString("MeetingTheme", userlanguage);
            rfvMeetingName.ErrorMessage = SuperVComponents.ResourceManager.GetString("QueryContentNull", userlanguage);
            // The ConfirmButtonExtender shows this text in the browser before the postback, so
            // btnDelete_Click runs only after the user accepts.
            btnDelete_ConfirmButtonExtender.ConfirmText = SuperVComponents.ResourceManager.GetString("ConfirmDeleteSelectedMeetings", userlanguage);
        }

        /// <summary>
        /// "0" gives Not started; "1" gives Lock when functionList is "1" and otherwise the Ongoing
        /// text wrapped in red font markup; any other flag, null included, gives Ended. Example:
        /// ShowStat("1", "0") returns the red Ongoing text, which contains HTML and shows as red
        /// only when written unencoded.
        /// </summary>
        public string ShowStat(string flag, string functionList) {
            if (flag == "0") {
                return SuperVComponents.ResourceManager.GetString("Notstarted", language);
            }
            else if (flag == "1") {
                if (functionList == "1")
                    return SuperVComponents.ResourceManager.GetString("Lock", language);
                else
                    return "<font color=red>" + SuperVComponents.ResourceManager.GetString("Ongoing", language) + "</font>";
            }
            else
                return SuperVComponents.ResourceManager.GetString("Ended", language);
        }

        #endregion

        #region Event Handle

        /// <summary>
        /// 查询会议室的触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnQuery_Click(object sender, EventArgs e) {
            btnBack.Visible = true; //查询后"返回"按钮才能显示
            //调用数据库函数绑定列表
            Pager.SetPageProperties(0, Pager.MaximumRows, false);
            // Resetting the pager to row 0 just before, with the page size kept, starts the new
            // results on their first page.
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// 返回的触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack_Click(object sender, EventArgs e) {
            //清空查询条件
            txtMeetingName.Text = String.Empty;
            //调用数据库函数绑定列表
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// 创建新会议室触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNewMeeting_Click(object sender, EventArgs e) {
            //调用函数实现页面跳转
            Response.Redirect("MeetingAdd.aspx");
        }

        /// <summary>
        /// 编辑会议室触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnEdit_Click(object sender, EventArgs e) {
            // First pass only counts the checked rows on the current page.
            var count = 0;
            for (var i = 0; i <= lvMeetingsList.Items.Count - 1; i++) {
                var cb = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                //统计选中项的数量
                if (cb.Checked) {
                    count++;
                }
            }
            // Zero and more than one show the same hint, because editing takes exactly one
            // meeting.
            if (count == 0) {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("EditMeetingOneHint", language);
            }
            else if (count > 1) {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("EditMeetingOneHint", language);
            }
            else if (count == 1) {
                // Second pass finds the single checked row; the redirect ends the request, so the
                // loop does not go on past it.
                for (var i = 0; i <= lvMeetingsList.Items.Count - 1; i++) {
                    var cb = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                    //判断是否选中，将其选中项对应的会议室ID传给编辑会议室界面
                    if (cb.Checked) {
                        var mtProperty = new BLL.MeetingRoomBLL();
                        // A false result blocks editing with the CanNotEditStoppedMeeting hint;
                        // only a true result reaches the redirect. Example: with the row at index
                        // 3 checked, the meeting ID comes from DataKeys[3].
                        if (!mtProperty.CheckIfMeetingEnd(int.Parse(lvMeetingsList.DataKeys[i].Value.ToString()))) {
                            lblHint.Text = SuperVComponents.ResourceManager.GetString("CanNotEditStoppedMeeting", language);
                            return;
                        }
                        //打开页面MeetingUpdate.aspx
                        Response.Redirect("MeetingUpdate.aspx?meetingId=" + lvMeetingsList.DataKeys[i].Value.ToString() + "&backFlag=2");
                    }
                }
            }
        }


        /// <summary>
        /// 全选按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSelectAll_Click(object sender, EventArgs e) {
            for (var i = 0; i <= lvMeetingsList.Items.Count - 1; i++) {
                var oldCheckBox = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                oldCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// 全不选按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClearAll_Click(object sender, EventArgs e) {
            for (var i = 0; i <= lvMeetingsList.Items.Count - 1; i++) {
                var oldCheckBox = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                oldCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// 删除按钮的触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnDelete_Click(object sender, EventArgs e) {
            var count = 0;
            for (var i = 0; i <= lvMeetingsList.Items.Count - 1; i++) {
                var oldCheckBox = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                //判断是否选中，进行删除操作
                if (oldCheckBox.Checked) {
                    // A new MeetingRoomBLL is created for each checked row, and the row's meeting
                    // ID comes from DataKeys at the same index.
                    var mrProperty = new BLL.MeetingRoomBLL();
                    mrProperty.DeleteMeetingRoom(int.Parse(lvMeetingsList.DataKeys[i].Value.ToString()));
                    count++;
                }
            }

            // With nothing checked, only the hint appears. Otherwise the list is rebound with the
            // current filter and the hint is cleared, so earlier messages disappear. Example: rows
            // 0 and 1 checked deletes two meetings and rebinds.
            if (count == 0) {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("DeleteMeetingHint", language);
            }
            else {
                //调用数据库函数绑定列表
                BindData(txtMeetingName.Text.Trim().Replace("'", ""));
                lblHint.Text = String.Empty;
            }
        }

        
        /// <summary>
        /// Uses the same one-row rule and hint as btnEdit_Click, but opens the detail page without
        /// calling CheckIfMeetingEnd.
        /// </summary>
        protected void btnShowDetail_Click(object sender, EventArgs e) {
            var count = 0;
            for (var i = 0; i <= lvMeetingsList.Items.Count - 1; i++) {
                var cb = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (cb.Checked) {
                    count++;
                }
            }
            if (count == 0) {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("EditMeetingOneHint", language);
            }
            else if (count > 1) {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("EditMeetingOneHint", language);
            }
            else if (count == 1) {
                for (var i = 0; i <= lvMeetingsList.Items.Count - 1; i++) {
                    var cb = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                    if (cb.Checked) {
                        // The redirect ends the request, so at most one detail page is opened.
                        Response.Redirect("MeetingDetail.aspx?meetingId=" + lvMeetingsList.DataKeys[i].Value.ToString() + "&backFlag=2");
                    }
                }
            }
        }
        #endregion
    }
}
