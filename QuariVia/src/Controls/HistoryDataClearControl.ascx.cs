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
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty
                || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();

            Utilities.TieButton(Page, txtDateFrom, btnClear);
            Utilities.TieButton(Page, txtDateTo, btnClear);

            if (!this.Page.IsPostBack)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblDatabaseManage.Text = (string)ResourceManager.GetString("DatabaseManage", userlanguage);
            lblHistoryDataClear.Text = (string)ResourceManager.GetString("ClearTitle", userlanguage);
            lblDataClearHint.Text = (string)ResourceManager.GetString("DateClearHint", userlanguage);
            lblTo.Text = (string)ResourceManager.GetString("To", userlanguage);

            btnClear.Text = (string)ResourceManager.GetString("Clear", userlanguage);

            rfvDateFrom.ErrorMessage = (string)ResourceManager.GetString("StatFromNull", userlanguage);
            rfvDateTo.ErrorMessage = (string)ResourceManager.GetString("StatToNull", userlanguage);
            cvDateFrom.ErrorMessage = (string)ResourceManager.GetString("DateFromErr", userlanguage);
            cvDateTo.ErrorMessage = (string)ResourceManager.GetString("DateToErr", userlanguage);
            cpvTime.ErrorMessage = (string)ResourceManager.GetString("FromToError", userlanguage);
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                BLL.MeetingRoomBLL bll = new BLL.MeetingRoomBLL();
                bll.ClearHistoryData(txtDateFrom.Text.Trim().Replace("'", ""), txtDateTo.Text.Trim().Replace("'", ""));
                lblMessage.Text = (string)ResourceManager.GetString("ClearComplete", language);
            }
            catch 
            {
                lblMessage.Text = (string)ResourceManager.GetString("ClearFail", language);
            }
        }
    }
}
