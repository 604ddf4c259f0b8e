/*
 * Administrator form, for user type "0", that sets another user's password. Every load reads the
 * target user id and the return nodeValuePath from the query string. The first load also shows the
 * target user's name. Submit hashes the new password with MD5 through FormsAuthentication and
 * passes the hex string to UsersBLL.AdminUpdateUserPwd. Success or Cancel goes back to
 * UserManage.aspx with the same nodeValuePath.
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
using BLL;

namespace QuariVia.Controls
{
    public partial class UpdateUserPwdControl : System.Web.UI.UserControl
    {
        private string language;
        private string nodeValuePath;
        private int userId;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            this.language = Utilities.InitLanguage();
            // A missing or non-numeric userId, e.g. userId=abc, throws here, before anything is
            // shown.
            userId = int.Parse(Request.QueryString["userId"].ToString());            
            // Appended unchanged to both return redirects.
            nodeValuePath = Request.QueryString["nodeValuePath"];
            txtNewPwd.Focus();
            Utilities.TieButton(this.Page, txtNewPwd, this.btnSubmit);
            Utilities.TieButton(this.Page, txtReNewPwd, this.btnSubmit);
            if (!this.IsPostBack)
            {
                ShowText(this.language);

                UsersBLL usersBLL = new UsersBLL();
                // Looks the target user up by id to show the name.
                txtName.Text = usersBLL.GetById(userId.ToString()).UserName;
            }
        }

        private void ShowText(string userlanguage)
        {
            lblUserManage.Text = ResourceManager.GetString("UserManage", userlanguage);
            lblUpdateUserPwd.Text = ResourceManager.GetString("UpdatePwd", userlanguage);
            lblName.Text = ResourceManager.GetString("Username", userlanguage);
            lblNewPwd.Text = ResourceManager.GetString("NewPwd", userlanguage);
            lblReNewPwd.Text = ResourceManager.GetString("ReNewPwd", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            rfvNewPwd.ErrorMessage = ResourceManager.GetString("NullNewPwd", userlanguage);
            rfvReNewPwd.ErrorMessage = ResourceManager.GetString("NullReNewPwd", userlanguage);
            cpvPwd.ErrorMessage = ResourceManager.GetString("ErrOldNew", userlanguage);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string strNewpwd;
            // MD5 is 16 bytes, so the hash is 32 hex characters and Substring(0, 32) keeps all of
            // it; the text is hashed untrimmed, so spaces count.
            strNewpwd = FormsAuthentication.HashPasswordForStoringInConfigFile(txtNewPwd.Text.ToString(), "MD5");
            strNewpwd = strNewpwd.Substring(0, 32);
            try
            {
                UsersBLL usersBLL = new UsersBLL();
                usersBLL.AdminUpdateUserPwd(this.userId, strNewpwd);
            }
            catch
            {
                lblHint.Text = ResourceManager.GetString("UpdateFail", this.language);
                return;
            }
            Response.Redirect("~/Users/UserManage.aspx?nodeValuePath=" + this.nodeValuePath);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Users/UserManage.aspx?nodeValuePath=" + this.nodeValuePath);
        }
    }
}
