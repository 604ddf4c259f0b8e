/*
 * Lets a session with user type "0" pick a statistics period and opens the usage report for that
 * period. Page_Load redirects to the login page unless the session user name is non-empty and the
 * user type is "0". It then ties both date boxes to the report button and localizes the texts on
 * the first request. The button click redirects to UseReportForAdmin.aspx, passing the two dates
 * as the statFrom and statTo query values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class StatTimeSettingControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label lblUseReport;
        protected System.Web.UI.WebControls.TextBox txtStatFrom;
        protected AjaxControlToolkit.CalendarExtender txtStatFrom_CalendarExtender;
        protected System.Web.UI.WebControls.Label lblStatTo;
        protected System.Web.UI.WebControls.TextBox txtStatTo;
        protected AjaxControlToolkit.CalendarExtender txtStatTo_CalendarExtender;
        protected System.Web.UI.WebControls.Button btnGetReport;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvStatFrom;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvStatTo;
        protected System.Web.UI.WebControls.CompareValidator cvDateFrom;
        protected System.Web.UI.WebControls.CompareValidator cvDateTo;
        protected System.Web.UI.WebControls.CompareValidator cpvTime;

        private string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a session whose UserName is non-empty and whose UserType trims to "0" stays on
            // this page, and UserType is read only after the name check passes.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty
                || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            Utilities.TieButton(Page, txtStatFrom, btnGetReport);
            Utilities.TieButton(Page, txtStatTo, btnGetReport);
            // IsPostBack != true marks the first request, and later postbacks keep the texts
            // through view state.
            if (IsPostBack != true)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblUseReport.Text = ResourceManager.GetString("SyetemUseReport", userlanguage);
            lblStatTo.Text = ResourceManager.GetString("To", userlanguage);
            btnGetReport.Text = ResourceManager.GetString("GetReport", userlanguage);

            rfvStatFrom.ErrorMessage = ResourceManager.GetString("StatFromNull", userlanguage);
            rfvStatTo.ErrorMessage = ResourceManager.GetString("StatToNull", userlanguage);
            cvDateFrom.ErrorMessage = ResourceManager.GetString("DateFromErr", userlanguage);
            cvDateTo.ErrorMessage = ResourceManager.GetString("DateToErr", userlanguage);
            cpvTime.ErrorMessage = ResourceManager.GetString("FromToError", userlanguage);

        }

        protected void btnGetReport_Click(object sender, EventArgs e)
        {
            // The box texts are appended as typed, without trimming, so inputs a and b give
            // UseReportForAdmin.aspx?statFrom=a&statTo=b.
            Response.Redirect("~/Meeting/UseReportForAdmin.aspx?statFrom="+ txtStatFrom.Text.ToString() +
                              "&statTo=" + txtStatTo.Text.ToString());
        }
    }
}
