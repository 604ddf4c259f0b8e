/*
 * SOAP header carrying a user name and password for web service calls. CheckSoapheader hashes the
 * password with MD5 and compares it to the stored password of the user found by name.
 */
using System.Web.Services.Protocols;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

using Model;
using BLL;
namespace QuariVia.WebServices
{
    public class SuperVSoapheader : SoapHeader
    {
        private string userName = string.Empty;
        private string passWord = string.Empty;

        public string username
        {
            set { this.userName = value; }
            get { return this.userName; }
        }

        public string password
        {
            set { this.passWord = value; }
            get { return this.passWord; }
        }

        public bool CheckSoapheader()
        {
            UsersBLL users_bll = new UsersBLL();
            Model.Users users = new Model.Users();
            //作密码加密处理
            this.password =
            FormsAuthentication.HashPasswordForStoringInConfigFile(
            this.password.ToString(), "MD5");
            // The MD5 hash is 32 hex characters, so this keeps it whole. The property now holds
            // the hash, so a second call on the same header would hash the hash.
            this.password = this.password.Substring(0, 32);
            try
            {
                users = users_bll.GetByUserName(this.username);
                if (users != null && users.UserPwd == this.password)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // A lookup failure counts as a failed check rather than an error.
                return false;
            }
        }
    }
}
