/*
 * User control that lists the signed-in user's meetings, filtered by a meeting-name search, with
 * paging, a per-meeting log link and a report button. Page_Load runs first on every request: it
 * checks the session, stores userName and language, and fills the captions. The query, back and
 * paging handlers then rebind the list from the current search text through BindData. Data is
 * bound automatically only on the first load; postbacks rebind only from those handlers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    public class MyReportsControl : System.Web.UI.UserControl
    {
        protected UpdatePanel UpdatePanel1;
        protected Label lblMyReports;
        protected TextBox txtMeetingName;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtMeetingName_TextBoxWatermarkExtender;
        protected Button btnQuery;
        protected Button btnBack;
        protected RequiredFieldValidator rfvMeetingName;
        protected ListView lvMeetingsList;
        protected DataPager Pager;
        protected Button btnReport;

        private string language;
        private string userName;
        /// <summary>
        /// These public caption strings are refilled by ShowText on every load, because plain
        /// fields are not kept between requests.
        /// </summary>
        public string meetingId;
        public string meetingName;
        public string beginTime;
        public string endTime;
        public string getLog;
        public string noDataReturnedHint;
        /// <summary>
        /// 页面载入事件
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a non-empty UserName with UserType "0" or "1" gets through.
            // Response.Redirect(string) ends the response, so the lines below never run for a
            // rejected session.
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == string.Empty) || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            userName = Session["UserName"].ToString();

            // The Back button is hidden on every load. Only btnQuery_Click shows it again, so it
            // appears just on the response to a search.
            btnBack.Visible = false;
            txtMeetingName.Focus();
            Utilities.TieButton(this.Page, txtMeetingName, btnQuery);
            // ShowText runs on postbacks too, so the public caption fields are set on every
            // response.
            ShowText(language);
            if (!Page.IsPostBack)
            {
                // Single quotes are stripped from the search text before the lookup; for example,
                // "Tom's review" is searched as "Toms review".
                BindData(txtMeetingName.Text.Trim().Replace("'", ""));
            }
        }

        /// <summary>
        /// The meetingName parameter hides the caption field of the same name, so inside this
        /// method it is the search text. DataKeyNames makes each row's MeetingID available as its
        /// key.
        /// </summary>
        private void BindData(string meetingName)
        {
            MeetingRoomBLL meetingRoomBLL = new MeetingRoomBLL();
            lvMeetingsList.DataSource = meetingRoomBLL.GetMyMeetings(userName,meetingName);
            lvMeetingsList.DataKeyNames = new string[] { "MeetingID" };
            lvMeetingsList.DataBind();
        }

        protected void lvMeetingsList_PagePropertiesChanging(object sender, System.Web.UI.WebControls.PagePropertiesChangingEventArgs e)
        {
            // The pager position is updated before rebinding so the list shows the requested page.
            // Passing false skips the pager's own bind, because BindData binds right after.
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// Only the "Stat" command does anything: it redirects to MeetingLog.aspx with the row's
        /// command argument as meetingId. Every other command is ignored.
        /// </summary>
        protected void MeetingRoom_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            string commandName = e.CommandName.ToString();
            switch (commandName)
            {
                case "Stat":
                    Response.Redirect("MeetingLog.aspx?meetingId=" + e.CommandArgument.ToString());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据语言显示相应的文本内容
        /// </summary>
        private void ShowText(string userlanguage)
        {
            meetingId = ResourceManager.GetString("MeetingID", userlanguage);
            meetingName = ResourceManager.GetString("MeetingTheme", userlanguage);
            beginTime = ResourceManager.GetString("BeginTime", userlanguage);
            endTime = ResourceManager.GetString("EndTime", userlanguage);
            getLog = ResourceManager.GetString("Log", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForMyMeetings", userlanguage);
            lblMyReports.Text = ResourceManager.GetString("MyReports", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            btnReport.Text = ResourceManager.GetString("GetReport", userlanguage);
            txtMeetingName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("MeetingTheme", userlanguage);
            rfvMeetingName.Text = ResourceManager.GetString("QueryContentNull", userlanguage);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the box makes BindData search with an empty filter, which reloads the
            // user's full list.
            txtMeetingName.Text = string.Empty;
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            btnBack.Visible = true;
            // Going back to row 0 keeps a smaller result from opening on a page past its end, for
            // example page 3 when the new search finds only 5 meetings.
            Pager.SetPageProperties(0, Pager.MaximumRows, false);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        protected void btnReport_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Meeting/MyUseReport.aspx");
        }
    }
}
