/*
 * Logs a user in by user name or by alias. The password is trimmed, stripped of single quotes and
 * hashed with MD5 through HashPasswordForStoringInConfigFile. It is then compared with the stored
 * hash of the user found by name, and failing that, of the user found by alias. On a match the
 * session receives the name, department, stored hash, language, a login marker and an effective
 * UserType, and the browser is sent to SelectPhoneEntrance.aspx; otherwise an error label is
 * shown. Page_Load sets the label and validator texts on every request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// PhoneUserLoginControl控件是为普通用户显示登录界面的控件。
    /// </summary>
    public class PhoneUserLoginControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set in Page_Load on every request, then used in btnSubmit_Click for the error text and
        /// the Session language value.
        /// </summary>
        string language;
        protected System.Web.UI.WebControls.Label lblUserLogin;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label lblUserName;
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUserName;
        protected System.Web.UI.WebControls.RegularExpressionValidator revUserName;
        protected System.Web.UI.WebControls.Label lblPassword;
        protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Button btnSubmit;

        /// <summary>
        /// 页面加载事件。
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            txtUserName.Focus();
            //指定txtUserName为此次搜索网页默认取消技术按钮的文本框，文本框失去焦点时，点击不会发生回送。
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
            rfvUserName.ErrorMessage = ResourceManager.GetString("NullUserName", userlanguage);
            revUserName.ErrorMessage = ResourceManager.GetString("ErrUserID", userlanguage);
            rfvPassword.ErrorMessage = ResourceManager.GetString("NullPassword", userlanguage);
        }

        /// <summary>
        /// 用户登录成功按钮。
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string strName = txtUserName.Text.Trim().Replace("'", "");
            string strPwd = txtPassword.Text.Trim().Replace("'", "");
            // HashPasswordForStoringInConfigFile returns uppercase hex. An MD5 hash is 32
            // characters, so Substring keeps all of it, and stored UserPwd values must be in the
            // same uppercase form for the equality check to succeed.
            strPwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(strPwd, "MD5");
            strPwd = strPwd.Substring(0, 32);
            UsersBLL bllUsers = new UsersBLL();
            Model.Users suser = new Model.Users();
            suser = bllUsers.GetByUserName(strName);
            //新增加的用户登录方式，通过用户的别名进行登录(Objective:这样做的目的是为了保证之前的用户登录界面能对原来按用户名方式登录继续有效性。)
            Model.Users suser2 = new Model.Users();
            // Both lookups run before either result is tested. The name match is tried first, so
            // when a name and an alias both match, the account found by name wins if its password
            // matches.
            suser2 = bllUsers.GetByUserAlias(strName);
            if (suser != null && suser.UserPwd == strPwd)
            {
                Session["UserName"] = suser.UserName;
                Session["Rank"] = suser.Departid;
                Session["UserPwd"] = suser.UserPwd;
                //只有上级允许增加会议，或者此用户账号是管理员账号，才给予用户的权限属性。
                if ((suser.UserType == 1 && suser.AddMeetingPermissions == 1) || suser.UserType == 0)
                {
                    Session["UserType"] = suser.UserType;
                }
                else
                {
                    Session["UserType"] = 2;
                }
                Session["Language"] = language;
                Session["Login"] = "1";

                // Response.Redirect ends the response here, so the alias branch is never evaluated
                // after a successful name login.
                Response.Redirect("SelectPhoneEntrance.aspx");
            }
            else if (suser2 != null && suser2.UserPwd == strPwd)
            {
                Session["UserName"] = suser2.UserName;
                Session["Rank"] = suser2.Departid;
                Session["UserPwd"] = suser2.UserPwd;
                //只有上级允许增加会议，或者此用户账号是管理员账号，才给予用户的权限属性。
                if ((suser2.UserType == 1 && suser2.AddMeetingPermissions == 1) || suser2.UserType == 0)
                {
                    Session["UserType"] = suser2.UserType;
                }
                else
                {
                    Session["UserType"] = 2;
                }
                Session["Language"] = language;
                Session["Login"] = "1";
                Response.Redirect("SelectPhoneEntrance.aspx");
            }
            else
            {
                // Unknown names and wrong passwords get the same message.
                lblError.Text = ResourceManager.GetString("ErrorUser", language);
                txtUserName.Focus();
            }
        }
    }
}
