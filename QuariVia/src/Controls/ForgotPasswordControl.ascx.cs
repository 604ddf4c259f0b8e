/*
 * Lets a user who has forgotten a password request a new one by e-mail address. Validation runs
 * first: the field validators, plus a server-side check that a mail server is configured and that
 * the address belongs to a user. The submit handler then generates a random password and looks up
 * the user name for the address. It mails the plain password using the stored SMTP settings and
 * only after that stores the password's MD5 hash. The result or failure is shown in a hint label,
 * and the back button returns to the login page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Text;

namespace QuariVia.Controls
{
    public partial class ForgotPasswordControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// UI language from InitLanguage, read on every load and used for every resource lookup in
        /// this control, including the submit and validation handlers.
        /// </summary>
        private string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = SuperVComponents.Utilities.InitLanguage();
            txtEmail.Focus();
            SuperVComponents.Utilities.TieButton(this.Page, txtEmail, btnSubmit);
            // Texts and validator messages are set only on the first request; on postbacks the
            // controls keep them from their own preserved state.
            if (!this.Page.IsPostBack)
            {
                ShowText(language);
            }
        }

        //Internationalization
        private void ShowText(string userlanguage)
        {
            //label
            lblForgotPassword.Text=SuperVComponents.ResourceManager.GetString("ForgotPassword",userlanguage);
            lblHint.Text = SuperVComponents.ResourceManager.GetString("FindPasswordHint", userlanguage);
            lblUserEmail.Text=SuperVComponents.ResourceManager.GetString("Email",userlanguage);

            //error
            rfvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullEmail", userlanguage);
            revEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("ErrEmail", userlanguage);

            //button
            btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            btnBack.Text=SuperVComponents.ResourceManager.GetString("Back",userlanguage);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Page.IsValid includes cvEmail, so past this point a mail server was configured and
            // the address was accepted for reset.
            if (!this.Page.IsValid)
            {
                return;
            }
            else
            {
                //生成新的密码，存储到数据库
                byte[] pwdBytes = new byte[6];
                using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    rng.GetBytes(pwdBytes);
                }
                // Six random bytes become 12 lowercase hex characters: BitConverter gives a form
                // like "1A-FF-...", then the dashes are dropped and the case lowered to "1aff...".
                string newPassword = BitConverter.ToString(pwdBytes).Replace("-", "").ToLower();
                // The MD5 digest comes back as 32 uppercase hex characters, so the substring keeps
                // the whole hash; this hash, not the plain password, is what gets stored.
                string str = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(newPassword.ToString(), "MD5");
                str = str.Substring(0, 32);

                //更新对应项
                string userName, smtpServer, mailSender, password, toMail, mailBody, subject, fromMail, pwdFromMail;
                BLL.UsersBLL objBll = new BLL.UsersBLL();
                userName=objBll.GetUserNameByMail(txtEmail.Text.Trim().ToString());

                //发送消息
                subject = SuperVComponents.ResourceManager.GetString("ResetPassword", language).ToString();
                String mailBody1 = SuperVComponents.ResourceManager.GetString("MailBodyResetPwd1", language).ToString();
                String mailBody2 = SuperVComponents.ResourceManager.GetString("MailBodyResetPwd2", language).ToString();
                String mailBody3 = SuperVComponents.ResourceManager.GetString("MailBodyResetPwd3", language).ToString();
                // The body is fragment1 + user name + fragment2 + plain new password + fragment3,
                // so the resource fragments must be worded around these two inserted values.
                mailBody = mailBody1 + userName + mailBody2 + newPassword + mailBody3;
                BLL.MailServerBLL objMail = new BLL.MailServerBLL();
                Model.MailServer objMailServer = new Model.MailServer();
                // Without a configured server the credentials stay empty; if the second check
                // below also fails, nothing is mailed or updated and no hint is shown.
                if (objMail.CheckMailServer())
                {
                    objMailServer = objMail.GetMailServer();
                    smtpServer = objMailServer.SmtpServer.ToString().Trim();
                    mailSender = objMailServer.UserName.ToString().Trim();
                    fromMail = objMailServer.MailAddress.ToString().Trim();
                    SuperVComponents.EncryptAndDecrypt objEAD = new SuperVComponents.EncryptAndDecrypt();
                    pwdFromMail = objEAD.Decrypt(objMailServer.Password.ToString().Trim(), "<DesKey>");
                }
                else
                {
                    smtpServer = string.Empty;
                    mailSender = string.Empty;
                    fromMail = string.Empty;
                    pwdFromMail = string.Empty;
                }
                if (objMail.CheckMailServer())
                {
                    SuperVComponents.EmailParms p = new SuperVComponents.EmailParms();
                    p.EmailSubject = subject;
                    // Apostrophes are removed and CRLF becomes <br> because the body is sent as
                    // HTML.
                    p.EmailBody = mailBody.Replace("'", "").Replace("\r\n", "<br>");
                    p.FromEmailAddress = fromMail;
                    p.ToEmailAddress = txtEmail.Text.Trim();
                    p.FromEmailPassword = pwdFromMail;
                    p.EmailPersonName = "SuperV Conference";
                    p.EmailHostName = smtpServer;
                    p.EmailPort = 25;
                    p.isBodyHtml = true;
                    // SSL is on only when the configured host, lowercased, is exactly
                    // smtp.gmail.com; the port stays 25 either way.
                    if (objMailServer.SmtpServer.ToString().ToLower()=="smtp.gmail.com")
                    {
                        p.isEnableSsl = true;
                    }
                    else
                    {
                        p.isEnableSsl = false;
                    }
                    p.EncodingType = "UTF8";
                    p.EmailPriority = "high";
                    try
                    {
                        SuperVComponents.SendMail.SendingEmail(p);
                        // The hash is saved only after SendingEmail returns, so a send failure
                        // leaves the stored password unchanged and shows the error text.
                        objBll.UpdateUserPwd(userName,str);
                        lblHintInfo.Text = SuperVComponents.ResourceManager.GetString("ResetPasswordOK", language);
                    }
                    catch
                    {
                        lblHintInfo.Text = SuperVComponents.ResourceManager.GetString("ResetPasswordErr", language);
                        return;
                    }
                    finally
                    {
                        // Runs on success and on failure, including after the catch's return, so
                        // the address box is always cleared.
                        txtEmail.Text = string.Empty;
                    }
                }
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Login.aspx");
        }

        /// <summary>
        /// Backs cvEmail: it fails if no mail server is configured or if the address, with
        /// apostrophes removed, is not accepted for reset. Both checks run, so when both fail the
        /// second message replaces the first.
        /// </summary>
        protected void cvEmail_ServerValidate(object source, ServerValidateEventArgs args)
        {
            BLL.MailServerBLL objMail = new BLL.MailServerBLL();
            if (!objMail.CheckMailServer())
            {
                args.IsValid = false;
                cvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("MailServerNull", language);
            }

            BLL.UsersBLL objBll = new BLL.UsersBLL();
            if (!objBll.CheckUserEmailForResetPwd(txtEmail.Text.Trim().Replace("'", "").ToString()))
            {
                args.IsValid = false;
                cvEmail.ErrorMessage = SuperVComponents.ResourceManager.GetString("NoFindEmail", language);
            }
        }
    }
}
