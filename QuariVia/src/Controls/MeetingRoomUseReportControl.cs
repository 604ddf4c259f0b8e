/*
 * Lists meetings for users with session UserType "0" or "1", using the same GetManageListForAdmin
 * data as meeting management, and sends a row's "Stat" command to MeetingReport.aspx with its
 * meeting id. Search, paging and the back button all rebind through BindData with the current
 * search text stripped of single quotes. ShowText localizes the labels and the public caption
 * fields on every request.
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
using BLL;

namespace QuariVia.Controls
{
    public class MeetingRoomUseReportControl : System.Web.UI.UserControl
    {
        protected UpdatePanel UpdatePanel1;
        protected Label lblMeetingRoomUseReport;
        protected TextBox txtMeetingName;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtMeetingName_TextBoxWatermarkExtender;
        protected Button btnQuery;
        protected Button btnBack;
        protected RequiredFieldValidator rfvMeetingName;

        protected ListView lvMeetingsList;
        protected DataPager Pager;

        private string language;
        private string userName;
        /// <summary>
        /// Localized captions and hint, refilled by ShowText on every load.
        /// </summary>
        public string meetingId;
        public string meetingName;
        public string beginTime;
        public string endTime;
        public string stat;
        public string noDataReturnedHint;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Session UserType "0" or "1" may view reports; anyone else is redirected to login,
            // which ends the response.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Hidden on every request and shown again only by btnQuery_Click, which runs after
            // Page_Load.
            btnBack.Visible = false;
            txtMeetingName.Focus();
            Utilities.TieButton(this.Page, txtMeetingName, btnQuery);

            ShowText(language);

            if (!IsPostBack)
            {
                BindData(txtMeetingName.Text.Trim().Replace("'", ""));
            }
        }

        private void BindData(string meetingName)
        {
            MeetingRoomBLL manage = new MeetingRoomBLL();

            lvMeetingsList.DataSource = manage.GetManageListForAdmin(meetingName);
            // MeetingID is the data key for the bound rows.
            lvMeetingsList.DataKeyNames = new string[] { "MeetingID" };
            lvMeetingsList.DataBind();
        }

        protected void lvMeetingsList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Moves the pager without letting it rebind (false), then rebinds with the current
            // filter so the requested page is filled.
            this.Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);

            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// Only the "Stat" command is acted on, opening the report for the meeting id in
        /// CommandArgument; other command names are ignored.
        /// </summary>
        protected void MeetingRoom_Command(object sender, CommandEventArgs e)
        {
            switch (e.CommandName.ToString())
            {
                case "Stat":
                    Response.Redirect("MeetingReport.aspx?meetingId=" + e.CommandArgument.ToString());
                    break;
            }
        }

        private void ShowText(string userlanguage)
        {
            meetingId = ResourceManager.GetString("MeetingID", userlanguage);
            meetingName = ResourceManager.GetString("MeetingTheme", userlanguage);
            beginTime = ResourceManager.GetString("BeginTime", userlanguage);
            endTime = ResourceManager.GetString("EndTime", userlanguage);
            stat = ResourceManager.GetString("Report", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForMyMeetings", userlanguage);

            lblMeetingRoomUseReport.Text = ResourceManager.GetString("MeetingRoomUseReport", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);

            txtMeetingName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("MeetingTheme", language);
            rfvMeetingName.Text = ResourceManager.GetString("QueryContentNull", userlanguage);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the search text makes BindData fetch the unfiltered list.
            txtMeetingName.Text = String.Empty;

            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            btnBack.Visible = true;
            // A new query restarts at row 0 and keeps the current page size.
            this.Pager.SetPageProperties(0, this.Pager.MaximumRows, false);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }
    }
}
