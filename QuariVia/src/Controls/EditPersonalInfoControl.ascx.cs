/*
 * Lets a logged-in user edit their own profile. On every request it checks the session, locks the
 * user-name box and ties the name box to the submit button. On the first request it also sets the
 * localized texts and loads the stored record. Submit runs the validators, including two server
 * checks against other users' aliases and emails. It then saves the cleaned input with
 * UpdateUserInfo and goes back to PersonalInfo.aspx. If saving fails, the page stays open with a
 * hint.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Model;
using BLL;

namespace QuariVia.Controls
{
    public partial class EditPersonalInfoControl : System.Web.UI.UserControl
    {
        string language;
        /// <summary>
        /// Taken from the session, not from the disabled text box; it chooses the record that is
        /// loaded and updated.
        /// </summary>
        string userName;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Redirect ends the request, so a user without a session never reaches the loading
            // code.
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();

            // The box is disabled on every request, so the user name can only be shown, never
            // edited.
            txtUserName.Enabled = false;
            txtTrueName.Focus();
            SuperVComponents.Utilities.TieButton(this.Page, txtTrueName, btnSubmit);
            // Loading only on the first request keeps the user's typed values on postback.
            if (!this.IsPostBack)
            {
                ShowText(language);
                LoadUserInfo(userName);
            }
        }
        /// <summary>
        /// 加载本地语言信息
        /// </summary>
        private void ShowText(string userlanguage)
        {
            this.lblEditPersonalInfo.Text = SuperVComponents.ResourceManager.GetString("EditPersonalInfo", userlanguage);
            this.lblUserName.Text = SuperVComponents.ResourceManager.GetString("UserID", userlanguage);
            this.lblTrueName.Text = SuperVComponents.ResourceManager.GetString("TrueName", userlanguage);
            this.lblEmail.Text = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            this.lblAddress.Text = SuperVComponents.ResourceManager.GetString("Address", userlanguage);
            this.lblTelephone.Text = SuperVComponents.ResourceManager.GetString("Telephone", userlanguage);
            this.lblMobile.Text = SuperVComponents.ResourceManager.GetString("Mobile", userlanguage);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);
            this.rfvTrueName.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullUserNameMsg", userlanguage);
            this.rfvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullEmail", userlanguage);
            this.revEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("ErrEmail", userlanguage);
        }

        /// <summary>
        /// 加载用户信息
        /// </summary>
        /// <param name="userName"></param>
        private void LoadUserInfo(string userName)
        {
            UsersBLL usersBLL = new UsersBLL();
            Model.Users users = new Model.Users();

            users = usersBLL.GetByUserName(userName);

            this.txtUserName.Text = users.UserName;
            this.txtTrueName.Text = users.TrueName;
            this.txtEmail.Text = users.UserMail;
            this.txtAddress.Text = users.Address;
            this.txtTelephone.Text = users.UserTel;
            this.txtMobile.Text = users.Mobile;
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Covers both the client-side validators and the two server validators; an invalid
            // page saves nothing.
            if (!this.Page.IsValid)
            {
                return;
            }

            try
            {
                UsersBLL usersBLL = new UsersBLL();

                // The name loses its apostrophes and all spaces, so " Ann O'Neil " is saved as
                // "AnnONeil". The email is only trimmed, and the other fields lose their
                // apostrophes.
                usersBLL.UpdateUserInfo(userName,
                                     this.txtTrueName.Text.Trim().Replace("'", "").Replace(" ", "").ToString(),
                                     this.txtEmail.Text.Trim().ToString(),
                                     this.txtAddress.Text.Trim().Replace("'", "").ToString(),
                                     this.txtTelephone.Text.Trim().Replace("'", "").ToString(),
                                     this.txtMobile.Text.Trim().Replace("'", "").ToString());
            }
            catch
            {
                // Any exception during the update shows the UpdateFail text and keeps the page
                // open, so the user does not leave.
                this.lblHint.Text = SuperVComponents.ResourceManager.GetString("UpdateFail", language);
                this.txtTrueName.Focus();
                return;
            }

            // The redirect is reached only after a save that did not throw.
            Response.Redirect("PersonalInfo.aspx");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("PersonalInfo.aspx");
        }

        /// <summary>
        /// args.IsValid keeps its default true unless CheckUserAliasForUpdate rejects the user name
        /// and name pair; the name is checked with apostrophes removed.
        /// </summary>
        protected void cvTrueName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            UsersBLL usersBLL = new UsersBLL();

            if (!usersBLL.CheckUserAliasForUpdate(this.txtUserName.Text.ToString().Replace("'", ""), this.txtTrueName.Text.ToString().Replace("'", "")))
            {
                args.IsValid = false;
                this.cvTrueName.ErrorMessage = SuperVComponents.ResourceManager.GetString("UserAliasSame", language);
            }
        }

        /// <summary>
        /// Same pattern for the email, which is checked trimmed and with apostrophes removed.
        /// </summary>
        protected void cvEmail_ServerValidate(object source, ServerValidateEventArgs args)
        {
            UsersBLL usersBLL = new UsersBLL();

            if (!usersBLL.CheckUserEmailForUpdate(this.txtUserName.Text.Trim().ToString(), this.txtEmail.Text.Trim().Replace("'", "")))
            {
                args.IsValid = false;
                this.cvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("UserMailSame", language);
            }

        }

    }
}
