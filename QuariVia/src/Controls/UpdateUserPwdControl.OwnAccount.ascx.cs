/*
 * Lets a signed-in user of type "0" or "1" change their own password. Page_Load checks the
 * session, caches the language and user name, and ties Enter in all three password boxes to
 * Submit. The page validators include csvPassword, whose server handler decrypts the stored
 * password and compares it with the typed current password. Only if the page is valid does Submit
 * hand the trimmed new password to SystemUserBLL. Success or Cancel leads to ~/Users/User.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Security;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public partial class UpdateUserPwdControl : System.Web.UI.UserControl
    {
        string language;
        string userName;
        /// <summary>
        /// Set by csvPassword_ServerValidate to the trimmed current password the user typed.
        /// </summary>
        string password;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty
                || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            //回车提交表单绑定代码
            this.txtPassword.Focus();
            SuperVComponents.Utilities.TieButton(this.Page, this.txtPassword, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtNewPassword, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtConfirmNewPassword, this.btnSubmit);

            if (!IsPostBack)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {            
            // The heading is the ChangePwd text, then the user name, then the Password text.
            lblUpdatePassword.Text = SuperVComponents.ResourceManager.GetString("ChangePwd", userlanguage) + userName + SuperVComponents.ResourceManager.GetString("Password", userlanguage);
            lblPassword.Text = SuperVComponents.ResourceManager.GetString("Password", userlanguage);
            lblNewPassword.Text = SuperVComponents.ResourceManager.GetString("NewPassword", userlanguage);
            lblConfirmNewPassword.Text = SuperVComponents.ResourceManager.GetString("ConfirmNewPassword", userlanguage);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);

            this.rfvConfirmPassword.ErrorMessage = SuperVComponents.ResourceManager.GetString("NewPasswordNotSame", userlanguage);
            this.rfvNewPassword.ErrorMessage = SuperVComponents.ResourceManager.GetString("NewPasswordNull", userlanguage);
            this.csvPassword.ErrorMessage = SuperVComponents.ResourceManager.GetString("OldPasswordNotRight", userlanguage);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Stops if any validator failed, e.g. csvPassword finding a wrong current password.
            if (!Page.IsValid)
            {
                return;
            }

            SystemUserBLL bll = new SystemUserBLL();

            try
            {
                // The new password is trimmed, so spaces typed at either end are not part of it.
                bll.UserChangePassword(userName, txtNewPassword.Text.Trim());
            }
            catch
            {
                // A failure keeps the user on the page with a localized hint; the redirect runs
                // only after a successful change.
                lblHint.Text = SuperVComponents.ResourceManager.GetString("ChangeFail", language);

                txtPassword.Focus();
                return;
            }

            Response.Redirect("~/Users/User.aspx");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Users/User.aspx");
        }

        protected void csvPassword_ServerValidate(object source, ServerValidateEventArgs args)
        {
            password = txtPassword.Text.Trim();
            SystemUserBLL bll = new SystemUserBLL();

            // The comparison is exact and case-sensitive, and only the typed side is trimmed, so a
            // typed " abc " matches a stored "abc".
            string passwordByDB = bll.GetPasswordByUserName(userName).ToString();
            passwordByDB = SuperVComponents.Utilities.Decrypt(passwordByDB);

            // IsValid starts as true and is only ever cleared here, so a matching password leaves
            // the page valid.
            if (password != passwordByDB)
            {
                args.IsValid = false;
            }
        }
    }
}
