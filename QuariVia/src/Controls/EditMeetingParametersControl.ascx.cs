/*
 * Edits the network band, video type, video count and layout of one meeting template whose ID
 * comes from the tempId query string. Page_Load admits user types "0" and "1" and localizes the
 * labels on every request. Only on the first load does it fill the video type and layout lists and
 * preselect all four controls from the stored template. Submit converts the band back, saves
 * through MeetingTempBLL and, like Cancel, registers script that clicks a control in the parent
 * document by its client ID, so the form runs inside a frame of that page.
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
    /// 修改会议参数控件
    /// </summary>
    public partial class EditMeetingParametersControl : System.Web.UI.UserControl {
        #region Fields

        //general
        private String language;
        private String userName;
        /// <summary>
        /// Parsed from the query string on every request, postbacks included, because
        /// btnSubmit_Click needs it and instance fields do not survive between requests.
        /// </summary>
        private int tempId;

        #endregion

        protected void Page_Load(object sender, EventArgs e) {
            //用户没有登录，则跳转到登录页面
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty)
                || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1"))) {
                Response.Redirect("~/TimeOut.aspx");
            }

            //初始化语言
            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();

            tempId = int.Parse(Request.QueryString["tempId"].ToString());

            //显示文字
            ShowText(language);

            if (!this.Page.IsPostBack) {
                // The lists are filled only on the first load; on postbacks they come back from
                // view state, and adding the items again would duplicate every option.
                LoadTemplate(tempId);
            }

        }

        #region Private Method

        /// <summary>
        /// 将文本对应的语言资源写入列表标题
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(String userlanguage) {
            this.lblNetBand.Text = SuperVComponents.ResourceManager.GetString("NetBand", userlanguage);
            this.lblVideoType.Text = SuperVComponents.ResourceManager.GetString("VideoType", userlanguage);
            this.lblVideoCount.Text = SuperVComponents.ResourceManager.GetString("VideoCount", userlanguage);
            this.lblLayout.Text = SuperVComponents.ResourceManager.GetString("Layout", userlanguage);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);

        }

        /// <summary>
        /// 加载会议模板信息
        /// </summary>
        /// <param name="templateId">Template Id</param>
        private void LoadTemplate(int templateId) {
            var mtBLL = new BLL.MeetingTempBLL();
            var meetingTemp = new Model.MeetingTemp();
            meetingTemp = mtBLL.GetById(templateId.ToString());

            //视频类型
            drpVideoType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Video1", language).ToString(), "1"));
            drpVideoType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Video2", language).ToString(), "2"));
            drpVideoType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Video3", language).ToString(), "3"));
            drpVideoType.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Video4", language).ToString(), "4"));
            // The stored Videocfg must be one of the values 1 to 4 just added; likewise Scene must
            // match one of the six layout values 1 to 6 added below.
            drpVideoType.SelectedValue = (meetingTemp.Videocfg).ToString();

            //会议布局
            rblLayout.Items.Add(new ListItem("<img src='../Images/BJ_standard.gif'/>", "1"));
            rblLayout.Items.Add(new ListItem("<img src='../Images/BJ_share.gif'/>", "2"));
            rblLayout.Items.Add(new ListItem("<img src='../Images/BJ_free.gif'/>", "3"));
            rblLayout.Items.Add(new ListItem("<img src='../Images/BJ_L.gif'/>", "4"));
            rblLayout.Items.Add(new ListItem("<img src='../Images/BJ_FL.gif'/>", "5"));
            rblLayout.Items.Add(new ListItem("<img src='../Images/BJ_circle.gif'/>", "6"));
            rblLayout.SelectedValue = (meetingTemp.Scene).ToString();
            // The stored bandwidth is mapped through GetPseudoNetband to the value the drop-down's
            // items use; btnSubmit_Click reverses this with GetRealNetband before saving.
            drpNetBand.SelectedValue = SuperVComponents.MeetingParametersHandling.GetPseudoNetband(meetingTemp.Bandwidth.ToString()).ToString();
            drpVideoCount.SelectedValue = meetingTemp.VideoCount.ToString();
        }


        #endregion

        protected void btnSubmit_Click(object sender, EventArgs e) {
            // Converted outside the try block, so an exception here does not show the AddFail
            // hint.
            int networkBand = SuperVComponents.MeetingParametersHandling.GetRealNetband(drpNetBand.SelectedValue);
            try {
                var mtBLL = new BLL.MeetingTempBLL();
                // Argument order is template ID, band, video count, video type, layout; the three
                // list values are parsed as integers.
                mtBLL.UpdateMeetingParameters(tempId, networkBand, int.Parse(drpVideoCount.SelectedValue), int.Parse(drpVideoType.SelectedValue), int.Parse(rblLayout.SelectedValue));
                //回传
                ScriptManager.RegisterStartupScript(this.UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingTemplateControl1_ibtShutBasicInfo').click();", true);
            }
            catch {
                // Any exception from parsing or the update ends here and only shows the localized
                // AddFail text, leaving the form open.
                this.lblHintTop.Text = SuperVComponents.ResourceManager.GetString("AddFail", language);
            }

        }

        /// <summary>
        /// 取消按钮的触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancel_Click(object sender, EventArgs e) {
            // Clicks the same parent control as after a successful save, without saving anything.
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingTemplateControl1_ibtShutBasicInfo').click();", true);
        }
    }
}
