/*
 * Popup editor for a meeting template copy's theme, attendee count, passwords and open setting,
 * for sessions whose UserType is "0" or "1". Other sessions go to TimeOut.aspx. The first load
 * fills the fields from MeetingTempBLL and decrypts the stored passwords with
 * MeetingAddControl.EncryptionKey. Submit reuses MeetingAddControl.CheckPasswords and
 * GetPasswords, so the template stores the same six password values a new meeting does. Both
 * Submit and Cancel close the popup with script that clicks a hidden button on the parent page.
 */
namespace QuariVia.Controls {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// 修改模板复制（MeetingTemp）的基本信息：主题、密码、公开与否、参会人数
    /// </summary>
    public partial class EditMeetingBasicInformationControl : System.Web.UI.UserControl {
        private String language;
        private String userName;
        /// <summary>
        /// Read from the query string on every request, because the submit postback writes back to
        /// this template.
        /// </summary>
        private int tempId;

        protected void Page_Load(object sender, EventArgs e) {
            //用户没有登录，则跳转到登录页面
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty)
                || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1"))) {
                Response.Redirect("~/TimeOut.aspx");
            }
            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            tempId = int.Parse(Request.QueryString["tempId"].ToString());
            // Runs on every request, so the labels and validator messages stay localized after
            // postbacks.
            ShowText(language);
            if (!this.Page.IsPostBack) {
                // Loaded only on the first request, so postbacks do not overwrite what the user
                // typed.
                LoadTemplate(tempId);
            }
        }

        private void ShowText(String userlanguage) {
            this.lblMeetingTheme.Text = SuperVComponents.ResourceManager.GetString("MeetingTheme", userlanguage);
            this.lblAttendeeCount.Text = SuperVComponents.ResourceManager.GetString("AttendeeCount", userlanguage);
            this.lblChairmanPwd.Text = SuperVComponents.ResourceManager.GetString("ChairmanPwd", userlanguage);
            this.lblMeetingPwd.Text = SuperVComponents.ResourceManager.GetString("MeetingPwd", userlanguage);
            this.lblVisitorPwd.Text = SuperVComponents.ResourceManager.GetString("VisitorPwd", userlanguage);
            this.lblMeetingProperty.Text = SuperVComponents.ResourceManager.GetString("MeetingProperty", userlanguage);
            this.chkNeedPwd.Text = SuperVComponents.ResourceManager.GetString("NeedPwd", userlanguage);
            this.rblOpen.Items[0].Text = SuperVComponents.ResourceManager.GetString("Open", userlanguage);
            this.rblOpen.Items[1].Text = SuperVComponents.ResourceManager.GetString("NonOpen", userlanguage);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);
            this.rfvMeetingTheme.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullMeetingTheme", userlanguage);
            this.rfvAttendeeCount.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullAmountOfAttendee", userlanguage);
            this.rfvChairmanPwd.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullChairmanPwd", userlanguage);
        }

        private void LoadTemplate(int templateId) {
            var meetingTemp = new BLL.MeetingTempBLL().GetById(templateId.ToString());
            var encryptAndDecrypt = new SuperVComponents.EncryptAndDecrypt();
            txtMeetingTheme.Text = meetingTemp.MeetingName;
            txtAttendeeCount.Text = meetingTemp.Brief.ToString();
            // Must use the same key that GetPasswords uses to encrypt, or the fields would show
            // unreadable text.
            txtChairmanPwd.Text = encryptAndDecrypt.Decrypt(meetingTemp.AdminPwd, MeetingAddControl.EncryptionKey);
            txtMeetingPwd.Text = encryptAndDecrypt.Decrypt(meetingTemp.RoomPwd, MeetingAddControl.EncryptionKey);
            txtVisitorPwd.Text = encryptAndDecrypt.Decrypt(meetingTemp.VisitorPwd, MeetingAddControl.EncryptionKey);
            // MeetingType "9" marks a template without a meeting password. Submit writes 9 when
            // the box is unchecked and 0 when it is checked, keeping the load and save sides in
            // step.
            chkNeedPwd.Checked = meetingTemp.MeetingType != "9";
            // EveryOne must match one of rblOpen's item values, or setting SelectedValue throws.
            rblOpen.SelectedValue = meetingTemp.EveryOne.ToString();
        }

        protected void btnSubmit_Click(object sender, EventArgs e) {
            // An empty result means the passwords passed. Otherwise the hint text is shown and
            // nothing is saved.
            lblHintTop.Text = MeetingAddControl.CheckPasswords(chkNeedPwd.Checked, txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), language);
            if (lblHintTop.Text != String.Empty) {
                return;
            }
            // pwd holds, in order: chairman MD5, chairman ciphertext, meeting MD5, meeting
            // ciphertext, visitor MD5, visitor ciphertext. UpdateBasicInfo takes them in that same
            // order.
            string[] pwd = MeetingAddControl.GetPasswords(txtChairmanPwd.Text.Trim(), txtMeetingPwd.Text.Trim(), txtVisitorPwd.Text.Trim(), chkNeedPwd.Checked, MeetingAddControl.EncryptionKey);
            new BLL.MeetingTempBLL().UpdateBasicInfo(tempId, txtMeetingTheme.Text.Trim(), pwd[0], pwd[1], pwd[2], pwd[3], pwd[4], pwd[5], int.Parse(rblOpen.SelectedValue),
                int.Parse(txtAttendeeCount.Text.Trim()), userName, chkNeedPwd.Checked ? 0 : 9);
            // Reuses the cancel handler so that a successful save also closes the popup and
            // refreshes the parent.
            btnCancel_Click(sender, e);
        }

        //关闭：点击 MeetingTemplateControl 的隐藏按钮，刷新它
        protected void btnCancel_Click(object sender, EventArgs e) {
            // The id is the client id of MeetingTemplateControl's ibtShutBasicInfo button inside
            // the master page's ContentPlaceHolder1. Renaming either control changes the id and
            // stops the popup from closing.
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingTemplateControl1_ibtShutBasicInfo').click();", true);
        }
    }
}
