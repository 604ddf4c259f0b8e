/*
 * Shows the signed-in user's own profile details and links to the pages for editing the profile
 * and changing the password. Page_Load sends anyone without a non-blank session user name to the
 * login page. For everyone else it loads that user's record into the data labels on every request.
 * It sets the localized captions only on the first request, leaving them to view state on
 * postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class PersonalControl : System.Web.UI.UserControl
    {        
        string language;
        string userName;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the request here by default, so the session reads below only
            // run for a signed-in user.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty)
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // The profile is reloaded on postbacks too, so the data labels always show the stored
            // record rather than values kept in view state.
            LoadUserInfo(userName);
            // The caption labels keep their text across postbacks through view state, so ShowText
            // is only needed on the first load.
            if (!this.Page.IsPostBack)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {
            this.lblPersonal.Text = SuperVComponents.ResourceManager.GetString("PersonalInfo", userlanguage);
            this.lblUserName.Text = SuperVComponents.ResourceManager.GetString("UserID", userlanguage);
            this.lblTrueName.Text = SuperVComponents.ResourceManager.GetString("TrueName", userlanguage);
            this.lblEmail.Text = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            this.lblAddress.Text = SuperVComponents.ResourceManager.GetString("Address", userlanguage);
            this.lblTelephone.Text = SuperVComponents.ResourceManager.GetString("Telephone", userlanguage);
            this.lblMobile.Text = SuperVComponents.ResourceManager.GetString("Mobile", userlanguage);
            this.btnEdit.Text = SuperVComponents.ResourceManager.GetString("Edit", userlanguage);
            this.btnUpdatePwd.Text = SuperVComponents.ResourceManager.GetString("UpdatePwd", userlanguage);
        }

        private void LoadUserInfo(string userName)
        {
            BLL.UsersBLL userBLL = new BLL.UsersBLL();
            Model.Users user = new Model.Users();
            // The record is looked up by user name, the same value kept in session at sign-in.
            user = userBLL.GetByUserName(userName);
            lblUserNameData.Text = user.UserName;
            lblTrueNameData.Text = user.TrueName;
            lblEmailData.Text = user.UserMail;
            lblAddressData.Text = user.Address;
            lblTelephoneData.Text = user.UserTel;
            lblMobileData.Text = user.Mobile;
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Response.Redirect("EditPersonal.aspx");
        }

        protected void btnUpdatePwd_Click(object sender, EventArgs e)
        {
            Response.Redirect("UpdatePersonalPwd.aspx");
        }

    }
}
