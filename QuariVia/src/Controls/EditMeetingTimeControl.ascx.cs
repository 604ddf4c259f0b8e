/*
 * Popup that edits a meeting template copy's start time and duration, for sessions whose UserType
 * is "0" or "1". The first load turns the stored BeginTime and EndTime into a date, hour and
 * minute plus a duration, using MeetingAddControl.LoadTime. Submit rebuilds both times with
 * MeetingAddControl.GetTime, saves them through UpdateMeetingTime, and closes the popup through
 * the parent page's hidden button.
 */
namespace QuariVia.Controls {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// 修改模板复制（MeetingTemp）的开始时间和持续时间
    /// </summary>
    public partial class EditMeetingTimeControl : System.Web.UI.UserControl {
        private String language;
        private int tempId;

        protected void Page_Load(object sender, EventArgs e) {
            //用户没有登录，则跳转到登录页面
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty)
                || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1"))) {
                Response.Redirect("~/TimeOut.aspx");
            }
            language = SuperVComponents.Utilities.InitLanguage();
            tempId = int.Parse(Request.QueryString["tempId"].ToString());
            this.lblBeginTime.Text = SuperVComponents.ResourceManager.GetString("BeginTime", language);
            this.lblContinueTime.Text = SuperVComponents.ResourceManager.GetString("ContinueTime", language);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", language);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", language);
            if (!this.Page.IsPostBack) {
                var meetingTemp = new BLL.MeetingTempBLL().GetById(tempId.ToString());
                DateTime beginTime = DateTime.Parse(meetingTemp.BeginTime.ToString());
                // The duration is EndTime minus BeginTime. For example, 09:30 to 11:15 gives 1:45,
                // which selects hour "1" and minute "45".
                MeetingAddControl.LoadTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, beginTime, DateTime.Parse(meetingTemp.EndTime.ToString()).Subtract(beginTime), language);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e) {
            DateTime beginTime, endTime;
            // beginTime and endTime are only meaningful when the returned hint is empty.
            lblHintTop.Text = MeetingAddControl.GetTime(txtBeginDate, drpBeginHour, drpBeginMinute, drpContinueHour, drpContinueMinute, out beginTime, out endTime, language);
            if (lblHintTop.Text != String.Empty) {
                return;
            }
            new BLL.MeetingTempBLL().UpdateMeetingTime(tempId, beginTime, endTime);
            // Shares the close script, so the parent template list refreshes after the save.
            btnCancel_Click(sender, e);
        }

        //关闭：点击 MeetingTemplateControl 的隐藏按钮，刷新它
        protected void btnCancel_Click(object sender, EventArgs e) {
            // Clicks MeetingTemplateControl's ibtShutBasicInfo button by its client id, so that id
            // must not change.
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingTemplateControl1_ibtShutBasicInfo').click();", true);
        }
    }
}
