/*
 * Lists the files attached to one meeting, taken from the meetingId query string, with paging,
 * checkbox selection and deletion. Page_Load admits user types "0" and "1", reads meetingId and
 * backFlag on every request, fills the public caption fields and button texts, and enables
 * uploading only when two MeetingRoomBLL checks both pass. The list is bound from FilesBLL on the
 * first load and again after paging, deletion and each way of closing the upload popup, because
 * its data source is set in code and not kept between requests. iframeUrl hands the meeting ID to
 * the upload page.
 */
namespace QuariVia.Controls {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// 会议材料列表控件
    /// </summary>
    public partial class MeetingFilesControl : System.Web.UI.UserControl {
        #region Fields

        //general
        private String language;

        private String userName;
        private int meetingId;
        /// <summary>
        /// Carried back unchanged to the meeting detail page by btnBack_Click.
        /// </summary>
        private int backFlag;

        //text
        public string select;
        /// <summary>
        /// Public caption texts, refilled by ShowText on every request.
        /// </summary>
        public string fileName;
        public string fileLength;
        public string uploadTime;
        public string noDataReturnedHint;     //提示没有相关列表
        public string iframeUrl;

        #endregion

        protected void Page_Load(object sender, EventArgs e) {
            //用户没有登录，则跳转到登录页面
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty)
                || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1"))) {
                Response.Redirect("~/Login.aspx");
            }

            //初始化语言
            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());
            //显示文字
            ShowText(language);

            BLL.MeetingRoomBLL mrBLL = new BLL.MeetingRoomBLL();
            // Evaluated on every request so the button follows the current database state; the
            // second check runs only when the first returns true.
            btnUpload.Enabled = mrBLL.CheckMeetingContractUser(userName, meetingId) && mrBLL.CheckIfMeetingEnd(meetingId);


            if (!IsPostBack) {
                //调用数据库函数绑定列表
                BindData(meetingId);
            }

            // Rebuilt on every request; for meeting 12 it becomes
            // "UploadMeetingFiles.aspx?meetingId=12".
            iframeUrl = "UploadMeetingFiles.aspx?meetingId=" + meetingId;

        }

        #region Private Method

        /// <summary>
        /// 将文本对应的语言资源写入列表标题
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(String userlanguage) {
            select = SuperVComponents.ResourceManager.GetString("Select", userlanguage);
            fileName = SuperVComponents.ResourceManager.GetString("FileName", userlanguage);
            fileLength = SuperVComponents.ResourceManager.GetString("FileLength", userlanguage);
            uploadTime = SuperVComponents.ResourceManager.GetString("UploadTime", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("noDataReturnedForMeetingFiles", userlanguage);

            this.lblMeetingFiles.Text = SuperVComponents.ResourceManager.GetString("MeetingFiles", userlanguage);
            this.lblUploadFile.Text = SuperVComponents.ResourceManager.GetString("UploadFiles", userlanguage);
            this.btnUpload.Text = SuperVComponents.ResourceManager.GetString("UploadFiles", userlanguage);
            this.btnSelectAll.Text = SuperVComponents.ResourceManager.GetString("SelectAll", userlanguage);
            this.btnClearAll.Text = SuperVComponents.ResourceManager.GetString("ClearAll", userlanguage);
            this.btnDelete.Text = SuperVComponents.ResourceManager.GetString("Delete", userlanguage);
            this.btnBack.Text = SuperVComponents.ResourceManager.GetString("Back", userlanguage);
            this.btnOK.Text = SuperVComponents.ResourceManager.GetString("OK", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);
        }

        /// <summary>
        /// 绑定数据到列表
        /// </summary>
        /// <param name="meetingId"></param>
        private void BindData(int meetingId) {
            //实例化cs中的方法
            var meetingFilesBLL = new BLL.FilesBLL();

            //绑定列表
            lvFilesList.DataSource = meetingFilesBLL.GetFilesListForAdmin(meetingId);
            // Keys the rows by the ID column, so DataKeys[i] in btnDelete_Click yields the file ID
            // of the i-th displayed row.
            lvFilesList.DataKeyNames = new String[] { "ID" };
            lvFilesList.DataBind();

        }

        #endregion

        #region Event Handle

        /// <summary>
        /// 列表分页功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lvFilesList_PagePropertiesChanging(
            Object sender, System.Web.UI.WebControls.PagePropertiesChangingEventArgs e) {

            // Moves the pager without binding, then BindData supplies the rows again, since no
            // data source control can rebind the list itself.
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);

            //绑定数据
            BindData(meetingId);
        }

        /// <summary>
        /// 全选按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSelectAll_Click(object sender, EventArgs e) {
            // Items holds only the rows of the current page, so Select All and Clear All affect
            // just those rows.
            for (var i = 0; i <= lvFilesList.Items.Count - 1; i++) {
                var oldCheckBox = (CheckBox)lvFilesList.Items[i].FindControl("CheckBoxSelectAllItems");
                oldCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// 全不选按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClearAll_Click(object sender, EventArgs e) {
            for (var i = 0; i <= lvFilesList.Items.Count - 1; i++) {
                var oldCheckBox = (CheckBox)lvFilesList.Items[i].FindControl("CheckBoxSelectAllItems");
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
            //弹出确认框让用户确认
            btnDelete.Attributes.Add("onclick",
                "javascript:return confirm('" +
                SuperVComponents.ResourceManager.GetString("ConfirmDeleteSelectedFiles", language) +
                "')");
            var mrBLL = new BLL.FilesBLL();
            // Items and DataKeys share indexes, so row i's checkbox and key belong together.
            // Example: rows 0 and 2 checked gives two DeleteFile calls, count becomes 2 and the
            // list is rebound.
            for (var i = 0; i <= lvFilesList.Items.Count - 1; i++) {
                var oldCheckBox = (CheckBox)lvFilesList.Items[i].FindControl("CheckBoxSelectAllItems");
                //判断是否选中，进行删除操作
                if (oldCheckBox.Checked) {
                    mrBLL.DeleteFile(int.Parse(lvFilesList.DataKeys[i].Value.ToString()));
                    count++;
                }
            }
            // With nothing checked, only the hint is shown and the list is left as it was.
            if (count == 0) {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("DeleteFilesHint", language);
            }
            else
                BindData(meetingId);
        }

        /// <summary>
        /// 返回会议详情页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack_Click(object sender, EventArgs e) {
            // backFlag is passed back unchanged, so the detail page gets the same value it sent
            // here.
            Response.Redirect("~/Meeting/MeetingDetail.aspx?meetingId=" + meetingId + "&backFlag=" + backFlag);
        }
        #endregion

        /// <summary>
        /// Rebinding here and in btnOK_Click and btnCancel_Click makes newly uploaded files show up
        /// once the upload popup is closed.
        /// </summary>
        protected void ibtShutUploadFile_Click(object sender, ImageClickEventArgs e) {
            BindData(meetingId);
        }

        protected void btnOK_Click(object sender, EventArgs e) {
            BindData(meetingId);
        }

        protected void btnCancel_Click(object sender, EventArgs e) {
            BindData(meetingId);
        }
    }
}
