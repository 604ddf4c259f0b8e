/*
 * Edits one address-book contact for a signed-in user of type "0" or "1", then returns to the page
 * given by backFlag. Page_Load reads contactId, backFlag and an optional groupId from the query
 * string on every request. On the first load it fills the text boxes from the stored contact.
 * Submit saves the trimmed values under the current user name. Cancel returns without saving. Both
 * buttons use the same backFlag mapping.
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
    public partial class UpdateContactControl : System.Web.UI.UserControl
    {
        string language;
        string userName;
        int contactId, backFlag, groupId;

        protected void Page_Load(object sender, EventArgs e)
        {
            #region jhuser
            // Users missing a non-blank name or of any type other than "0" or "1" are sent to the
            // login page.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            #endregion
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // contactId and backFlag are required and must parse as ints; groupId is optional and
            // stays 0 when absent.
            contactId = int.Parse(Request.QueryString["contactId"].ToString());
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());
            if (!string.IsNullOrEmpty(Request.QueryString["groupId"]))
            {
                groupId = int.Parse(Request.QueryString["groupId"].ToString());
            }
            // Focus and the button ties are set again on every request, postbacks included.
            txtName.Focus();
            Utilities.TieButton(this.Page, txtName, btnSubmit);
            Utilities.TieButton(this.Page, txtEmail, btnSubmit);
            if (!this.Page.IsPostBack)
            {
                ShowText(language);
                // Filling the boxes only on the first load keeps the user's edits from being
                // overwritten on the submit postback.
                BindData(contactId);
            }
        }

        private void ShowText(string userlanguage)
        {
            this.lblAddressBook.Text = SuperVComponents.ResourceManager.GetString("AddressBook", userlanguage);
            this.lblUpdateContact.Text = SuperVComponents.ResourceManager.GetString("UpdateContact", userlanguage);
            this.lblName.Text = SuperVComponents.ResourceManager.GetString("Name", userlanguage);
            this.lblEmail.Text = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            this.lblCompany.Text = SuperVComponents.ResourceManager.GetString("Company", userlanguage);
            this.lblProfessionalTitle.Text = SuperVComponents.ResourceManager.GetString("ProfessionalTitle", userlanguage);
            this.lblTelephone.Text = SuperVComponents.ResourceManager.GetString("Telephone", userlanguage);
            this.lblMobile.Text = SuperVComponents.ResourceManager.GetString("Mobile", userlanguage);
            this.lblAddress.Text = SuperVComponents.ResourceManager.GetString("Address", userlanguage);
            this.lblNotes.Text = SuperVComponents.ResourceManager.GetString("Notes", userlanguage);
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);
            this.rfvName.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullContactMsg", userlanguage);
            this.rfvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullEmail", userlanguage);
            this.revEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("ErrEmail", userlanguage);
        }

        private void BindData(int contactId)
        {
            BLL.AddressBookBLL addressBookBLL = new BLL.AddressBookBLL();
            Model.AddressBook addressBook = new Model.AddressBook();
            addressBook = addressBookBLL.GetById(contactId.ToString());
            this.txtName.Text = addressBook.Name;
            this.txtEmail.Text = addressBook.Email;
            this.txtCompany.Text = addressBook.Company;
            this.txtProfessionalTitle.Text = addressBook.ProfessionalTitle;
            this.txtTelephone.Text = addressBook.Telephone;
            this.txtMobile.Text = addressBook.Mobile;
            this.txtAddress.Text = addressBook.Address;
            this.txtNotes.Text = addressBook.Notes;
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                BLL.AddressBookBLL addressBookBLL = new BLL.AddressBookBLL();
                // Every value is trimmed before saving; userName is passed along with the contact
                // fields.
                addressBookBLL.UpdateContact(contactId, this.txtName.Text.Trim(), this.txtEmail.Text.Trim(), this.txtCompany.Text.Trim(), this.txtProfessionalTitle.Text.Trim(), this.txtTelephone.Text.Trim(), this.txtMobile.Text.Trim(), this.txtAddress.Text.Trim(), this.txtNotes.Text.Trim(), userName);
            }
            catch
            {
                // On any failure the page stays put with a hint and the entered values, and the
                // return skips the redirect below.
                this.lblHint.Text = SuperVComponents.ResourceManager.GetString("UpdateFail", language);
                txtName.Focus();
                return;
            }
            // backFlag picks the return page: 1 is the address book, 2 the new group page, 3 the
            // group being edited. For example backFlag 3 with groupId 7 goes to
            // UpdateGroup.aspx?groupId=7. Any other value stays on this page.
            if (backFlag == 1)
            {
                Response.Redirect("AddressBook.aspx");
            }
            else if (backFlag == 2)
            {
                Response.Redirect("NewGroup.aspx");
            }
            else if (backFlag == 3)
            {
                Response.Redirect("UpdateGroup.aspx?groupId=" + groupId);
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Same return mapping as submit, without saving anything.
            if (backFlag == 1)
            {
                Response.Redirect("AddressBook.aspx");
            }
            else if (backFlag == 2)
            {
                Response.Redirect("NewGroup.aspx");
            }
            else if (backFlag == 3)
            {
                Response.Redirect("UpdateGroup.aspx?groupId=" + groupId);
            }
        }

    }
}
