/*
 * Changes the signed-in user's password. The old password entered is checked against the stored
 * one by a server validator. On a valid submit the MD5 hash of the new password is saved, and the
 * session is cleared so the user must log in again. A failed save leaves the user on the page with
 * a hint.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class UpdatePwdControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;

        /// <summary>
        /// Load page
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or blank user name sends the visitor to the login page and ends the
            // response.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty)
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            txtOldPwd.Focus();
            // All three password boxes are tied to the same submit button.
            Utilities.TieButton(Page, txtOldPwd, btnSubmit);
            Utilities.TieButton(Page, txtNewPwd, btnSubmit);
            Utilities.TieButton(Page, txtReNewPwd, btnSubmit);
            // Texts are set only on the first request; labels, buttons and validator messages keep
            // them through view state on postbacks.
            if (!Page.IsPostBack)
            {
                ShowText(language);
            }
        }

        /// <summary>
        /// Show text
        /// </summary>
        /// <param name="userlanguage">User language</param>
        private void ShowText(string userlanguage)
        {
            lblUpdatePwd.Text = ResourceManager.GetString("UpdatePwd", userlanguage);
            lblOldPwd.Text = ResourceManager.GetString("OldPwd", userlanguage);
            lblNewPwd.Text = ResourceManager.GetString("NewPwd", userlanguage);
            lblReNewPwd.Text = ResourceManager.GetString("ReNewPwd", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            rfvOldPwd.ErrorMessage = ResourceManager.GetString("NullOldPwd", userlanguage);
            rfvNewPwd.ErrorMessage = ResourceManager.GetString("NullNewPwd", userlanguage);
            rfvReNewPwd.ErrorMessage = ResourceManager.GetString("NullReNewPwd", userlanguage);
            cpvPwd.ErrorMessage = ResourceManager.GetString("ErrOldNew", userlanguage);
        }

        /// <summary>
        /// Submit new password
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Page.IsValid covers the required-field, compare and cvOldPwd checks, so a wrong old
            // password stops here before any update.
            if (!Page.IsValid)
            {
                return;
            }
            // The hash is taken from txtNewPwd, so this is the new password's MD5 despite the
            // variable name.
            string oldpasswordmd5 = FormsAuthentication.HashPasswordForStoringInConfigFile(this.txtNewPwd.Text.ToString(), "MD5");
            // An MD5 hex digest is 32 characters, so this keeps the whole hash.
            oldpasswordmd5 = oldpasswordmd5.Substring(0, 32);
            try
            {
                BLL.UsersBLL bllUser = new BLL.UsersBLL();
                bllUser.UpdateUserPwd(this.userName, oldpasswordmd5);
            }
            catch
            {
                this.lblHint.Text = ResourceManager.GetString("UpdateFail", language);
                return;
            }
            // The session is cleared only after a successful update, which forces a fresh login
            // with the new password.
            Session.Clear();
            Response.Redirect("~/Login.aspx");
        }

        /// <summary>
        /// Cancel
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("PersonalInfo.aspx");
        }

        /// <summary>
        /// Check that old password is correct
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="args">Server validate event arguments</param>
        protected void cvOldPwd_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Hashed the same way as in btnSubmit_Click, so it can be compared with the stored
            // value by CheckUserOldPassword.
            string oldpasswordmd5 = FormsAuthentication.HashPasswordForStoringInConfigFile(this.txtOldPwd.Text.ToString(), "MD5");
            oldpasswordmd5 = oldpasswordmd5.Substring(0, 32);
            BLL.UsersBLL bllUser = new BLL.UsersBLL();
            if (!bllUser.CheckUserOldPassword(this.userName, oldpasswordmd5))
            {
                // On a match args.IsValid keeps its default of true; only a mismatch sets it false
                // and swaps in the wrong-password message.
                args.IsValid = false;
                this.cvOldPwd.ErrorMessage = ResourceManager.GetString("ErrOldPwd", language);
            }
        }
    }
}
