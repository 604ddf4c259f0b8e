/*
 * Shows an administrator the meetings returned by MeetingRoomBLL.GetCurrentMeetingsList, with a
 * name search, paging, and bulk select, clear and delete of checked rows. Every refresh goes
 * through BindData with the current search text stripped of single quotes, so paging, querying,
 * going back and deleting all show the same filtered set. ShowText runs on every request and fills
 * both the control's labels and its public caption fields. Row actions find each row's checkbox by
 * the id CheckBoxSelectAllItems and read that row's meeting id from DataKeys at the same index.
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
    public class InProgressMeetingsControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;

        /// <summary>
        /// Localized captions and hints, refilled by ShowText on every load from the resource keys
        /// shown there.
        /// </summary>
        public string select;
        public string meetingId;
        public string meetingName;
        public string beginTime;
        public string endTime;
        public string onlineCount;
        public string update;
        public string delete;
        public string noDataReturnedHint;
        public string showDetailTip;
        public string contractUser;
        protected UpdatePanel UpdatePanel1;
        protected Label lblInProgressMeetings;
        protected TextBox txtMeetingName;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtMeetingName_TextBoxWatermarkExtender;
        protected Button btnQuery;
        protected Button btnBack;
        protected RequiredFieldValidator rfvMeetingName;
        protected Label lblHint;

        protected ListView lvMeetingsList;
        protected DataPager Pager;

        protected Button btnCancel;
        protected Button btnSelectAll;
        protected Button btnClearAll;
        protected Button btnDelete;
        protected AjaxControlToolkit.ConfirmButtonExtender btnDelete_ConfirmButtonExtender;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a logged-in user with session UserType "0" may stay; others are redirected to
            // login, which ends the response.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Hidden on every request; btnQuery_Click runs after Page_Load and turns it back on,
            // so the button shows only on the response to a query.
            btnBack.Visible = false;

            ShowText(language);

            // The first request binds with the text box's current content; postbacks rebind only
            // from the event handlers below.
            if (!IsPostBack)
            {
                BindData(txtMeetingName.Text.Trim().Replace("'", ""));
            }
        }

        private void BindData(string meetingName)
        {
            MeetingRoomBLL mplbll = new MeetingRoomBLL();

            lvMeetingsList.DataSource = mplbll.GetCurrentMeetingsList(meetingName);
            // MeetingID is the data key, so handlers can read a row's meeting id from DataKeys by
            // the row's item index.
            lvMeetingsList.DataKeyNames = new string[] { "MeetingID" };
            lvMeetingsList.DataBind();
        }

        protected void lvMeetingsList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Moves the pager to the requested start row and page size without letting it rebind
            // (false), then rebinds so the new page comes from the filtered data; e.g. with page
            // size 10, going to page 3 gives StartRowIndex 20.
            this.Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);

            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            meetingId = ResourceManager.GetString("MeetingID", userlanguage);
            meetingName = ResourceManager.GetString("MeetingTheme", userlanguage);
            contractUser = ResourceManager.GetString("ContractUser", userlanguage);
            beginTime = ResourceManager.GetString("BeginTime", userlanguage);
            endTime = ResourceManager.GetString("EndTime", userlanguage);
            onlineCount = ResourceManager.GetString("OnlineCount", userlanguage);
            update = ResourceManager.GetString("Edit", userlanguage);
            delete = ResourceManager.GetString("Delete", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForMyMeetings", userlanguage);
            showDetailTip = ResourceManager.GetString("ClickToShowDetail", userlanguage);

            lblInProgressMeetings.Text = ResourceManager.GetString("InProgressMeetings", userlanguage);             
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnDelete.Text = ResourceManager.GetString("Delete", userlanguage);

            txtMeetingName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("MeetingTheme", userlanguage);
            rfvMeetingName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
            btnDelete_ConfirmButtonExtender.ConfirmText = ResourceManager.GetString("ConfirmDeleteSelectedMeetings", userlanguage);
        }

        /// <summary>
        /// Maps a state flag to localized text: "0" is not started, "1" is locked when functionList
        /// is "1" and ongoing otherwise, and any other flag, null included, is ended; e.g. ("1",
        /// "0") gives the Ongoing text.
        /// </summary>
        public string ShowStat(string flag, string functionList)
        {
            if (flag == "0")
            {
                return ResourceManager.GetString("Notstarted", language);
            }
            else if (flag == "1")
            {
                if (functionList == "1")
                {
                    return ResourceManager.GetString("Lock", language);
                }
                else
                {
                    return ResourceManager.GetString("Ongoing", language);
                }
            }
            else
            {
                return ResourceManager.GetString("Ended", language);
            }
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            btnBack.Visible = true;
            // Restarts at row 0 while keeping the pager's page size, so a new search never opens
            // on a page beyond its results.
            this.Pager.SetPageProperties(0, this.Pager.MaximumRows, false);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the search text makes BindData fetch the unfiltered list.
            txtMeetingName.Text = String.Empty;

            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves this list for the current-use information page.
            Response.Redirect("~/SysInfo/CurrentUseInfo.aspx");
        }

        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            // ListView items hold only the rows of the current page, so select all and clear all
            // affect just that page.
            for (int i = 0; i <= lvMeetingsList.Items.Count - 1; i++)
            {
                CheckBox ck = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                ck.Checked = true;
            }
        }

        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvMeetingsList.Items.Count - 1; i++)
            {
                CheckBox ck = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                ck.Checked = false;
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            int checkFlag = 0;

            // Each checked row is deleted at once using its DataKeys id while checkFlag counts
            // them; Items and DataKeys are read at the same index, so both must describe the same
            // bound page.
            for (int i = 0; i <= lvMeetingsList.Items.Count - 1; i++)
            {
                CheckBox ck = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");

                if (ck.Checked)
                {
                    MeetingRoomBLL mplbll = new MeetingRoomBLL();
                    mplbll.DeleteMeetingRoom(int.Parse(lvMeetingsList.DataKeys[i].Value.ToString()));

                    checkFlag = checkFlag + 1;
                }
            }

            // With nothing checked, the hint is shown and the list is left as is; otherwise the
            // list is rebound so the deleted rows disappear, and the hint is cleared.
            if (checkFlag == 0)
            {
                lblHint.Text = ResourceManager.GetString("DeleteMeetingHint", language);
                return;
            }
            else
            {
                BindData(txtMeetingName.Text.Trim().Replace("'", ""));
                lblHint.Text = string.Empty;
            }
        }
    }
}
