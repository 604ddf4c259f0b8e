/*
 * Sets the texts of the speed-test labels in the language given by the "lg" query value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SuperVComponents;

namespace QuariVia
{
    public partial class testspeed : System.Web.UI.Page
    {
        string language;


        protected void Page_Load(object sender, EventArgs e)
        {
            // The query value is used exactly as sent; a missing "lg" leaves language null before
            // it is passed to GetString.
            language = Request.QueryString["lg"] ;

            // Labels are set only on the first request, and later postbacks keep them through view
            // state.
            if (!this.IsPostBack)
            {
                ShowText(language);//加载界面文字
            }
        }
        /// <summary>
        /// 加载本地语言信息
        /// </summary>
        private void ShowText(string userlanguage)
        {
            this.lblSpeedThermometer.Text = ResourceManager.GetString("SpeedThermometer", userlanguage);
            this.lblOverflow.Text=ResourceManager.GetString("Overflow", userlanguage);
            this.lblKbps.Text = ResourceManager.GetString("Kbps", userlanguage);
        }
    }
}
