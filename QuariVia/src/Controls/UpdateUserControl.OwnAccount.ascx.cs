/*
 * Lets the signed-in user edit their own e-mail, phone, address and department. Page_Load checks
 * the session and ties the Enter key in each text box to the save button. It sets the label texts
 * on the first load and fills the fields from the stored record. btnSubmit_Click reads the record
 * again, keeps its creation time, type and use count, and writes the new contact fields through an
 * update that leaves the password alone.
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
    public partial class UpdateUserControl : System.Web.UI.UserControl
    {
        string language;
        string userName;

        /// <summary>
        /// Created for each request; user is replaced by the lookup in Page_Load, and
        /// btnSubmit_Click uses its own locals of the same names.
        /// </summary>
        SystemUserBLL bll = new SystemUserBLL();
        Model.SystemUser user = new Model.SystemUser();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" may edit their account here.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty
                || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            //回车提交表单绑定代码
            this.txtUserName.Focus();

            SuperVComponents.Utilities.TieButton(this.Page, this.txtUserName, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtEmail, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtPhoneNumber, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtContactAddr, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtDepart, this.btnSubmit);            

            // Texts are set only on the first load; labels and buttons keep them across postbacks
            // through view state.
            if (!IsPostBack)
            {
                ShowText(language);
            }

            // The record is read on every request, but the fields are filled only on the first
            // load so posted edits are not replaced; if no user is found, the fields stay empty.
            user = bll.GetSystemUserByUserName(userName);

            if (!IsPostBack && user != null)
            {
                txtUserName.Text = user.UserName;
                txtEmail.Text = user.Email;
                txtPhoneNumber.Text = user.PhoneNumber;
                txtContactAddr.Text = user.ContactAddr;
                txtDepart.Text = user.Depart;                
            }
        }

        private void ShowText(string userlanguage)
        {            
            lblUpdateUser.Text = SuperVComponents.ResourceManager.GetString("ModifyUser", userlanguage);
            lblUserName.Text = SuperVComponents.ResourceManager.GetString("UserName", userlanguage);            
            lblEmail.Text = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            lblPhoneNumber.Text = SuperVComponents.ResourceManager.GetString("PhoneNumber", userlanguage);
            lblContactAddr.Text = SuperVComponents.ResourceManager.GetString("ContactAddress", userlanguage);
            lblDepart.Text = SuperVComponents.ResourceManager.GetString("Depart", userlanguage);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Save", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);

            rfvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullEmail", userlanguage);
            revEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("ErrEmail", userlanguage);                        
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                SystemUser user = new SystemUser();
                SystemUserBLL bll = new SystemUserBLL();
                user = bll.GetSystemUserByUserName(userName);
                // Creation time, user type and use count come from the stored record, so the
                // update keeps them as they were.
                DateTime createTime = user.CreateTime;

                // The user name comes from the session rather than from txtUserName, so the edited
                // name box does not change which record is updated.
                SystemUser systemUser = new SystemUser(userName, null, txtEmail.Text.ToString().Trim(), null, null,
                    int.Parse(user.UserType.ToString()), createTime, user.UseTimes, txtPhoneNumber.Text.ToString().Trim(), txtContactAddr.Text.ToString().Trim(),
                    txtDepart.Text.ToString().Trim());
                
                bll.UpdateUserExceptPassword(systemUser);

                // Session["FullName"] takes the text of txtUserName, which is not one of the
                // values saved above.
                Session["FullName"] = txtUserName.Text.ToString().Trim();
            }
            catch
            {
                // Any exception in the try block shows the ModifyFail hint and keeps the user on
                // the page, for example a missing record that makes user null.
                lblHint.Text = SuperVComponents.ResourceManager.GetString("ModifyFail", language);

                txtUserName.Focus();
                return;
            }

            // The redirect sits after the try block because Response.Redirect ends the response by
            // throwing, and the bare catch would otherwise report that as a failed save.
            Response.Redirect("~/Users/User.aspx");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Users/User.aspx");
        }
    }
}
