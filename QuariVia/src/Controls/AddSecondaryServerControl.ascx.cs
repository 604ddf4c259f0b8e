/*
 * Lets a user of type 0 or 1 add a secondary server by name. Page_Load checks the session and sets
 * the localised texts. On submit, the custom validator asks CongserversBLL whether the trimmed
 * name may be added, and only a valid page reaches AddSecondaryServer and the redirect to the
 * secondary server list.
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
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class AddSecondaryServerControl : System.Web.UI.UserControl
    {
        string language;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only sessions whose UserType is "0" or "1" may stay. Anyone else, or an empty user
            // name, is sent to the time-out page before any text is set.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }
            language = Utilities.InitLanguage();
            ShowText(language);
        }
        /// <summary>
        /// 显示界面文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            this.lblSecondaryServerName.Text = ResourceManager.GetString("ServerName", userlanguage);
            this.btnAddSecondaryServer.Text = ResourceManager.GetString("Submit", userlanguage);
            this.rfvSecondaryServerName.ErrorMessage = ResourceManager.GetString("NullServerName", userlanguage);
        }

        protected void btnAddSecondaryServer_Click(object sender, EventArgs e)
        {
            // Page.IsValid already includes the result of
            // cvSecondaryServerNameForAdd_ServerValidate, so a name rejected there leaves the page
            // showing its messages with nothing saved.
            if (!Page.IsValid)
            { }
            else
            {
                CongserversBLL congserversBLL = new CongserversBLL();
                congserversBLL.AddSecondaryServer(txtSecondaryServerName.Text.Trim());
                Response.Redirect("~/Settings/SecondaryServer.aspx");
            }
        }

        protected void cvSecondaryServerNameForAdd_ServerValidate(object source, ServerValidateEventArgs args)
        {
            CongserversBLL congserversBLL = new CongserversBLL();
            // args.IsValid is left untouched when the check passes. The error text uses the
            // language read in Page_Load.
            if (!congserversBLL.CheckSecondaryNameForAdd(txtSecondaryServerName.Text.Trim()))
            {
                args.IsValid = false;
                this.cvSecondaryServerNameForAdd.ErrorMessage = ResourceManager.GetString("GroupNameSame", language);
            }
        }
    }
}
