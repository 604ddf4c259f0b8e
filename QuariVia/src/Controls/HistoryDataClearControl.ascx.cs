/*
 * Clears stored history data for a date range, for sessions whose user type is "0" only. Page_Load
 * sends any other session to the login page, picks the interface language, ties both date boxes to
 * the Clear button, and fills the localized labels and validator messages on the first request
 * only. A Clear click passes the two dates to MeetingRoomBLL.ClearHistoryData and reports success
 * or failure in lblMessage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class HistoryDataClearControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set on every request in Page_Load, which runs before the click handler, so
        /// btnClear_Click can localize its message on a postback.
        /// </summary>
        private string language;

        protected System.Web.UI.WebControls.Label lblDatabaseManage;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label lblHistoryDataClear;
        protected System.Web.UI.WebControls.Label lblDataClearHint;
        protected System.Web.UI.WebControls.TextBox txtDateFrom;
        protected AjaxControlToolkit.CalendarExtender txtDateFrom_CalendarExtender;
        protected System.Web.UI.WebControls.Label lblTo;
        protected System.Web.UI.WebControls.TextBox txtDateTo;
        protected AjaxControlToolkit.CalendarExtender txtDateTo_CalendarExtender;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvDateFrom;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvDateTo;
        protected System.Web.UI.WebControls.CompareValidator cvDateFrom;
        protected System.Web.UI.WebControls.CompareValidator cvDateTo;
        protected System.Web.UI.WebControls.CompareValidator cpvTime;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The || chain stops early: when UserName is missing or blank, UserType is never read,
            // and only a user type that trims to exactly "0" is let through.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty
                || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();

            Utilities.TieButton(Page, txtDateFrom, btnClear);
            Utilities.TieButton(Page, txtDateTo, btnClear);

            // Texts are assigned on the first request only, and on postbacks the controls keep
            // them through view state.
            if (!this.Page.IsPostBack)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblDatabaseManage.Text = ResourceManager.GetString("DatabaseManage", userlanguage);
            lblHistoryDataClear.Text = ResourceManager.GetString("ClearTitle", userlanguage);
            lblDataClearHint.Text = ResourceManager.GetString("DateClearHint", userlanguage);
            lblTo.Text = ResourceManager.GetString("To", userlanguage);

            btnClear.Text = ResourceManager.GetString("Clear", userlanguage);

            rfvDateFrom.ErrorMessage = ResourceManager.GetString("StatFromNull", userlanguage);
            rfvDateTo.ErrorMessage = ResourceManager.GetString("StatToNull", userlanguage);
            cvDateFrom.ErrorMessage = ResourceManager.GetString("DateFromErr", userlanguage);
            cvDateTo.ErrorMessage = ResourceManager.GetString("DateToErr", userlanguage);
            cpvTime.ErrorMessage = ResourceManager.GetString("FromToError", userlanguage);
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                BLL.MeetingRoomBLL bll = new BLL.MeetingRoomBLL();
                // Each date is trimmed and has every single quote removed, so an input of " a'b "
                // is passed on as "ab".
                bll.ClearHistoryData(txtDateFrom.Text.Trim().Replace("'", ""), txtDateTo.Text.Trim().Replace("'", ""));
                lblMessage.Text = ResourceManager.GetString("ClearComplete", language);
            }
            catch 
            {
                // Any exception from creating the business object or from the clear call ends up
                // here. Only the localized ClearFail text is shown, and the exception itself is
                // dropped.
                lblMessage.Text = ResourceManager.GetString("ClearFail", language);
            }
        }
    }
}
