/*
 * Lets an administrator view and save the outgoing mail server settings. On first load, LoadData
 * fills the form from the stored record and decrypts the saved password. On submit,
 * btnSubmit_Click first sends a test message from the entered address to itself. Only when that
 * send succeeds does it encrypt the password and either update the existing record or add a new
 * one. Page_Load checks the session, localizes every label and validator message on each request,
 * and ties the three text boxes to the submit button.
 */
using System;
using System.Web;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SuperVComponents;
using Model;
using BLL;

namespace QuariVia.Controls
{
    public class EmailServerConfigControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Language code from Utilities.InitLanguage, set on every Page_Load and read later by
        /// btnSubmit_Click to pick its result messages.
        /// </summary>
        private string language;

        protected Label lblServerSettings;
        protected UpdatePanel UpdatePanel1;
        protected Label lblEmailServerConfig;
        protected Label lblMailServer;
        protected TextBox txtMailServer;
        protected RequiredFieldValidator rfvMailServer;
        protected Label lblMailAddress;
        protected TextBox txtMailAddress;
        protected RequiredFieldValidator rfvMailAddress;
        protected RegularExpressionValidator revEmail;
        protected Label lblPassword;
        protected TextBox txtPassword;
        protected RequiredFieldValidator rfvPassword;
        protected Label lblMessage;
        protected Button btnSubmit;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a logged-in user whose session UserType is "0" may stay; anyone else is sent to
            // the login page, and Response.Redirect ends the response so the rest of Page_Load
            // does not run.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            // Texts are applied on every request, postbacks included, because nothing here relies
            // on earlier requests having set them.
            ShowText(language);
            txtMailServer.Focus();
            Utilities.TieButton(this.Page, txtMailServer, btnSubmit);
            Utilities.TieButton(this.Page, txtMailAddress, btnSubmit);
            Utilities.TieButton(this.Page, txtPassword, btnSubmit);

            // Stored values are loaded only on the first request; on postbacks the posted values
            // are kept, so the user's edits reach btnSubmit_Click.
            if (!this.Page.IsPostBack)
            {
                LoadData();
            }
        }

        private void ShowText(string userlanguage)
        {
            lblServerSettings.Text = ResourceManager.GetString("ServerSettings", userlanguage);
            lblEmailServerConfig.Text = ResourceManager.GetString("EmailServerConfiguration", userlanguage);
            lblMailServer.Text = ResourceManager.GetString("MailServer", userlanguage);
            lblMailAddress.Text = ResourceManager.GetString("MailAddress", userlanguage);
            lblPassword.Text = ResourceManager.GetString("Password", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            rfvMailServer.ErrorMessage = ResourceManager.GetString("NullMailServer", userlanguage);
            rfvMailAddress.ErrorMessage = ResourceManager.GetString("NullMailAddress", userlanguage);
            rfvPassword.ErrorMessage = ResourceManager.GetString("NullPassword", userlanguage);
            revEmail.ErrorMessage = ResourceManager.GetString("ErrEmail", userlanguage);
        }

        private void LoadData()
        {
            MailServerBLL msbll = new MailServerBLL();
            MailServer ms = new MailServer();

            // GetMailServer may return null when no settings are saved yet, in which case the form
            // stays empty.
            ms = msbll.GetMailServer();
            if (ms != null)
            {
                txtMailServer.Text = ms.SmtpServer.ToString().Trim();
                txtMailAddress.Text = ms.MailAddress.ToString().Trim();
                EncryptAndDecrypt ed = new EncryptAndDecrypt();
                // The stored password is decrypted with the same fixed key that btnSubmit_Click
                // uses to encrypt it, and is written into the input's rendered value attribute
                // rather than into Text.
                txtPassword.Attributes["value"] = ed.Decrypt(ms.Password.ToString().Trim(), "<DesKey>");
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string password;
            string personName;
            int pos;

            pos = txtMailAddress.Text.Trim().ToString().LastIndexOf('@');
            personName = txtMailAddress.Text.Trim().ToString().Substring(0, pos);

            EmailParms ep;

            ep = new EmailParms();
            ep.EmailSubject = ResourceManager.GetString("TestMail", language);
            ep.EmailBody = ResourceManager.GetString("TestMail", language);
            ep.FromEmailAddress = txtMailAddress.Text.Trim().ToString();
            // The test mail goes from the entered address to itself, so a successful send shows
            // that the server, address and password work together.
            ep.ToEmailAddress = txtMailAddress.Text.Trim().ToString();
            ep.FromEmailPassword = txtPassword.Text.Trim().ToString();
            ep.EmailPersonName = personName;
            ep.EmailHostName = txtMailServer.Text.Trim().ToString();
            ep.EmailPort = 25;
            ep.isBodyHtml = true;

            // SSL is switched on only when the host, compared case-insensitively, is
            // smtp.gmail.com; every other server is used without SSL on port 25.
            if (txtMailServer.Text.Trim().ToString().ToLower() == "smtp.gmail.com")
            {
                ep.isEnableSsl = true;
            }
            else
            {
                ep.isEnableSsl = false;
            }

            ep.EncodingType = "UTF8";
            ep.EmailPriority = "high";

            try
            {
                SendMail.SendingEmail(ep);
            }
            catch
            {
                lblMessage.Text = ResourceManager.GetString("TestFail", language);
                return;
            }

            EncryptAndDecrypt ed = new EncryptAndDecrypt();
            // Only the encrypted form of the password is passed on for storage.
            password = ed.Encrypt(txtPassword.Text.Trim().ToString(), "<DesKey>");

            try
            {
                MailServerBLL msbll = new MailServerBLL();

                // CheckMailServer decides between overwriting the existing settings and adding
                // them as a new record.
                if (msbll.CheckMailServer())
                {
                    msbll.UpdateMailServer(txtMailServer.Text.Trim(), txtMailAddress.Text.Trim(), personName, password);
                }
                else
                {
                    msbll.AddMailServer(txtMailServer.Text.Trim(), txtMailAddress.Text.Trim(), personName, password);
                }

                lblMessage.Text = ResourceManager.GetString("AddSuccess", language);
            }
            catch
            {
                lblMessage.Text = ResourceManager.GetString("AddFail", language);
            }
        }
    }
}
