/*
 * Login form. Page_Load focuses the user name box, ties both text boxes to the submit button
 * through Utilities.TieButton and fills localized captions on every request. On submit, the typed
 * name is looked up both as a user name and as an alias, and the MD5 hex digest of the password is
 * compared with the stored UserPwd. A match fills the session keys that the menu and admin
 * controls read and redirects to Default.aspx. Otherwise an error message is shown.
 */
using System;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public partial class UserLoginControl : System.Web.UI.UserControl
    {
        private string language;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            language = Utilities.InitLanguage();

            txtUserName.Focus();

            Utilities.TieButton(this.Page, txtUserName, btnSubmit);
            Utilities.TieButton(this.Page, txtPassword, btnSubmit);

            ShowText(language);
        }

        private void ShowText(string userlanguage)
        {
            lblUserLogin.Text = ResourceManager.GetString("Login", userlanguage);
            lblUserName.Text = ResourceManager.GetString("Username", userlanguage);
            lblPassword.Text = ResourceManager.GetString("Password", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Login", userlanguage);
            lbtForgotPassword.Text = ResourceManager.GetString("ForgotPassword", userlanguage);
            rfvUserName.ErrorMessage = ResourceManager.GetString("NullUserName", userlanguage);
            revUserName.ErrorMessage = ResourceManager.GetString("ErrUserID", userlanguage);
            rfvPassword.ErrorMessage = ResourceManager.GetString("NullPassword", userlanguage);
        }

        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            // Both inputs are trimmed and stripped of apostrophes before use, so a password
            // containing ' is hashed without that character.
            string strUserName = txtUserName.Text.Trim().Replace("'", "");
            string strPassword = txtPassword.Text.Trim().Replace("'", "");

            // With "MD5", this returns 32 uppercase hex characters, so Substring keeps the whole
            // digest. UserPwd must be stored in the same form because the comparison is
            // case-sensitive.
            strPassword = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(strPassword.ToString(), "MD5");
            strPassword = strPassword.Substring(0, 32);

            UsersBLL usersBll = new UsersBLL();
            Model.Users myUserInfo = new Model.Users();
            myUserInfo = usersBll.GetByUserName(strUserName);

            // Both lookups always run, and the user-name match is tried first. An alias login
            // succeeds only when the user-name check fails.
            Model.Users myUserInfo2 = new Model.Users();
            myUserInfo2 = usersBll.GetByUserAlias(strUserName);

            if (myUserInfo != null && myUserInfo.UserPwd == strPassword)
            {
                Session["UserName"] = myUserInfo.UserName;

                Session["Rank"] = myUserInfo.Departid;

                Session["UserPwd"] = myUserInfo.UserPwd;

                // Type 0 stays 0, and type 1 stays 1 only with AddMeetingPermissions 1. Anything
                // else is stored as 2, e.g. type 1 without that permission becomes 2 and gets menu
                // folder 2.
                if ((myUserInfo.UserType == 1 && myUserInfo.AddMeetingPermissions == 1) || myUserInfo.UserType == 0)
                {
                    Session["UserType"] = myUserInfo.UserType;
                }
                else
                {
                    Session["UserType"] = 2;
                }

                Session["Language"] = language;
                Session["Login"] = "1";
                Response.Redirect("Default.aspx");
            }
            else if (myUserInfo2 != null && myUserInfo2.UserPwd == strPassword)
            {
                Session["UserName"] = myUserInfo2.UserName;

                Session["Rank"] = myUserInfo2.Departid;

                Session["UserPwd"] = myUserInfo2.UserPwd;

                if ((myUserInfo2.UserType == 1 && myUserInfo2.AddMeetingPermissions == 1) || myUserInfo2.UserType == 0)
                {
                    Session["UserType"] = myUserInfo2.UserType;
                }
                else
                {
                    Session["UserType"] = 2;
                }

                Session["Language"] = language;
                Session["Login"] = "1";
                Response.Redirect("Default.aspx");
            }
            else
            {
                lblError.Text = ResourceManager.GetString("ErrorUser", language);
                txtUserName.Focus();
            }
        }

        protected void lbtForgotPassword_Click(object sender, EventArgs e)
        {
            Response.Redirect("ForgotPassword.aspx");
        }
    }
}
