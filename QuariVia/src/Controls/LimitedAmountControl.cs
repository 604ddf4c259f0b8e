/*
 * Shows a localized notice, under the add-meeting heading, that the limit on meeting rooms has
 * been reached; it only checks access and sets two labels.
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

namespace QuariVia.Controls
{
    public class LimitedAmountControl : System.Web.UI.UserControl
    {
        protected Label lblMeetingAdd;
        protected Label lblHint;
        private string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Session UserType "0" or "1" may view it; anyone else is redirected to login.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            ShowText(language);
        }

        private void ShowText(string userlanguage)
        {
            lblMeetingAdd.Text = ResourceManager.GetString("AddMeeting", userlanguage);
            lblHint.Text = ResourceManager.GetString("AboveLimitedAmountOfMeetingrooms", userlanguage);
        }
    }
}
