/*
 * User control that adds one contact to the signed-in user's address book. Page_Load sends anyone
 * without a session user name, or whose user type is neither "0" nor "1", to the login page. It
 * then caches the language and user name that the submit handler needs and ties Enter in the name
 * and email boxes to Submit. Labels and validator messages are localized only when the request is
 * not a postback. Submit passes every trimmed field, with the owner name, to AddressBookBLL;
 * success or Cancel returns to AddressBook.aspx.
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
    public partial class AddContactControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The condition short-circuits, so UserType is read only after UserName is known to be
            // non-empty; e.g. UserType "2" redirects.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty
              || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                // Response.Redirect(string) ends the response, so the lines below run only for a
                // user of type 0 or 1.
                Response.Redirect("~/Login.aspx");
            }

            language = SuperVComponents.Utilities.InitLanguage();
            // The owner passed with the contact that btnSubmit_Click adds.
            userName = Session["UserName"].ToString();
            //回车提交表单绑定代码
            this.txtName.Focus();
            // Runs on every load, postback or not.
            SuperVComponents.Utilities.TieButton(this.Page, this.txtName, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtEmail, this.btnSubmit);

            if (!IsPostBack)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {            
            lblAddressBook.Text = SuperVComponents.ResourceManager.GetString("AddressBook", userlanguage);
            lblNewContact.Text = SuperVComponents.ResourceManager.GetString("NewContact", userlanguage);
            lblName.Text = SuperVComponents.ResourceManager.GetString("Name", userlanguage);
            lblEmail.Text = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            lblCompany.Text = SuperVComponents.ResourceManager.GetString("Company", userlanguage);
            lblProfessionalTitle.Text = SuperVComponents.ResourceManager.GetString("ProfessionalTitle", userlanguage);
            lblTelephone.Text = SuperVComponents.ResourceManager.GetString("Telephone", userlanguage);
            lblMobile.Text = SuperVComponents.ResourceManager.GetString("Mobile", userlanguage);
            lblAddress.Text = SuperVComponents.ResourceManager.GetString("Address", userlanguage);
            lblNotes.Text = SuperVComponents.ResourceManager.GetString("Notes", userlanguage);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);

            this.rfvName.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullContactMsg", userlanguage);
            this.rfvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullEmail", userlanguage);
            this.revEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("ErrEmail", userlanguage);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                AddressBookBLL addressBookBll = new AddressBookBLL();

                // Every field is trimmed before saving, so "  Ann " is stored as "Ann".
                addressBookBll.AddContact(txtName.Text.Trim(), txtEmail.Text.Trim(), txtCompany.Text.Trim(),
                    txtProfessionalTitle.Text.Trim(), txtTelephone.Text.Trim(), txtMobile.Text.Trim(),
                    txtAddress.Text.Trim(), txtNotes.Text.Trim(), userName);
            }
            catch
            {
                // Any exception from the BLL keeps the user on the form with a localized failure
                // hint and puts focus back in the name box; the redirect is reached only after a
                // successful add.
                lblHint.Text = SuperVComponents.ResourceManager.GetString("AddFail", language);
                txtName.Focus();
                return;
            }

            Response.Redirect("AddressBook.aspx");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the form without saving anything.
            Response.Redirect("AddressBook.aspx");
        }
    }
}
