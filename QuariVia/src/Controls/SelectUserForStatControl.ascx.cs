/*
 * Lets a logged-in session whose UserType is "0" enter a user ID and opens the user report for it.
 * Page_Load checks the session, reads the language and ties the Enter key in the text box to the
 * query button. Localized texts are filled only on the first, non-postback request.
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
    public partial class SelectUserForStatControl : System.Web.UI.UserControl
    {
        private string language;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any session without a non-blank UserName, or whose UserType is not "0", is sent to
            // the login page. Redirect ends the response, so nothing below runs for it.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();

            txtUserName.Focus();
            Utilities.TieButton(this.Page, txtUserName, this.btnQuery);
            if (!IsPostBack)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblUserReport.Text = ResourceManager.GetString("UserUseReport", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            txtUserName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("UserID", userlanguage);
            rfvUserName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Meeting/UserReport.aspx?userName=" + txtUserName.Text.Trim().Replace(" ", ""));
        }
    }
}
