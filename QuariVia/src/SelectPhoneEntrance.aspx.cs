/*
 * Offers signed-in users two buttons, each of which sends the browser to a different static media
 * playlist file. Users without a non-empty UserName in session are sent to Phone.aspx instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;

namespace QuariVia
{
    public class SelectPhoneEntrance : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Button btnApple;
        protected Button btnLenovo;
        private string language;
        protected void Page_Load(Object sender, EventArgs e)
        {
            if (Session["UserName"] == null ||
                    Session["UserName"].ToString().Trim() == string.Empty)
            {
                Response.Redirect("~/Phone.aspx");
            }
            language = Utilities.InitLanguage();
            ShowText(language);
        } 

        /// <summary>
        /// Both captions are fixed strings; the userlanguage argument is not read.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            btnApple.Text = "iPhone/iPad用户入口";
            btnLenovo.Text = "乐Phone用户入口";
        }

        /// <summary>
        /// The path is relative, so the playlist file is looked up beside this page.
        /// </summary>
        protected void btnApple_Click(object sender, EventArgs e)
        {
            Response.Redirect("iphone.m3u8");
        }

        protected void btnLenovo_Click(object sender, EventArgs e)
        {
            Response.Redirect("lephone.asx");
        }
    }
}
