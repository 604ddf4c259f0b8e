/*
 * Gives an administrator the meeting list from MeetingRoomBLL.GetManageListForAdmin, with a name
 * search, paging, per-row detail commands and toolbar actions for edit, details, select all, clear
 * all and delete. All refreshes run through BindData with the search text stripped of single
 * quotes, so the current filter holds across paging and deletes. Edit and details act on exactly
 * one checked row: they count the checked boxes first, then redirect with that row's DataKeys id
 * and backFlag=1. Before leaving the page, edit also asks MeetingRoomBLL whether the meeting may
 * still be edited and whether the session user is its contract user.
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
    public class MeetingManageControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;

        /// <summary>
        /// Localized captions and hints, refilled by ShowText on every load.
        /// </summary>
        public string select;
        public string meetingId;
        public string meetingName;
        public string beginTime;
        public string endTime;
        public string state;
        public string update;
        public string delete;
        public string noDataReturnedHint;
        public string showDetailTip;
        public string contractUser;
        protected UpdatePanel UpdatePanel1;
        protected Label lblMeetingManagement;
        protected TextBox txtMeetingName;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtMeetingName_TextBoxWatermarkExtender;
        protected Button btnQuery;
        protected Button btnBack;
        protected RequiredFieldValidator rfvMeetingName;
        protected Label lblHint;

        protected ListView lvMeetingsList;
        protected DataPager Pager;

        protected Button btnEdit;
        protected Button btnShowDetail;
        protected Button btnSelectAll;
        protected Button btnClearAll;
        protected Button btnDelete;
        protected AjaxControlToolkit.ConfirmButtonExtender btnDelete_ConfirmButtonExtender;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only session UserType "0" may stay; others are redirected to login, which ends the
            // response.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Hidden on every request and turned back on by btnQuery_Click, which runs after
            // Page_Load, so it shows only after a query.
            btnBack.Visible = false;
            txtMeetingName.Focus();
            // Ties the search box to the query button through Utilities.TieButton.
            Utilities.TieButton(this.Page, txtMeetingName, btnQuery);

            ShowText(language);

            if (!IsPostBack)
            {
                BindData(txtMeetingName.Text.Trim().Replace("'", ""));
            }
        }

        private void BindData(string meetingName)
        {
            MeetingRoomBLL mplbll = new MeetingRoomBLL();

            lvMeetingsList.DataSource = mplbll.GetManageListForAdmin(meetingName);
            // MeetingID is the data key that the toolbar handlers read by item index.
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
        /// Only the "Detail" command is acted on, redirecting to the detail page for the meeting id
        /// carried in CommandArgument with backFlag=1; any other command name is ignored.
        /// </summary>
        protected void MeetingRoom_Command(object sender, CommandEventArgs e)
        {
            switch (e.CommandName.ToString())
            {
                case "Detail":
                    Response.Redirect("MeetingDetail.aspx?meetingId=" + e.CommandArgument.ToString() + "&backFlag=1");
                    break;
            }
        }

        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            meetingId = ResourceManager.GetString("MeetingID", userlanguage);
            meetingName = ResourceManager.GetString("MeetingTheme", userlanguage);
            contractUser = ResourceManager.GetString("ContractUser", userlanguage);
            beginTime = ResourceManager.GetString("BeginTime", userlanguage);
            endTime = ResourceManager.GetString("EndTime", userlanguage);
            state = ResourceManager.GetString("MeetingState", userlanguage);
            update = ResourceManager.GetString("Edit", userlanguage);
            delete = ResourceManager.GetString("Delete", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForMyMeetings", userlanguage);
            showDetailTip = ResourceManager.GetString("ClickToShowDetail", userlanguage);

            lblMeetingManagement.Text = ResourceManager.GetString("MeetingManagement", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            btnEdit.Text = ResourceManager.GetString("Edit", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnDelete.Text = ResourceManager.GetString("Delete", userlanguage);
            btnShowDetail.Text = ResourceManager.GetString("ShowDetail", userlanguage);

            txtMeetingName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("MeetingTheme", userlanguage);
            rfvMeetingName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
            btnDelete_ConfirmButtonExtender.ConfirmText = ResourceManager.GetString("ConfirmDeleteSelectedMeetings", userlanguage);
        }

        /// <summary>
        /// Uses the same flag mapping as the in-progress list, except that the ongoing state is
        /// wrapped in a red font tag, so that result carries HTML markup rather than plain text.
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
                    return "<font color=red>" + ResourceManager.GetString("Ongoing", language) + "</font>";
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
            // A new query restarts at row 0 and keeps the current page size.
            this.Pager.SetPageProperties(0, this.Pager.MaximumRows, false);
            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            txtMeetingName.Text = String.Empty;

            BindData(txtMeetingName.Text.Trim().Replace("'", ""));
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            CheckBox ck;
            int checkFlag = 0;

            // The first pass only counts the checked rows on the current page.
            for (int i = 0; i <= lvMeetingsList.Items.Count - 1; i++)
            {
                ck = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (ck.Checked)
                {
                    checkFlag = checkFlag + 1;
                }
            }

            // Both zero and more than one checked row show the same one-meeting hint, e.g. two
            // checked rows give checkFlag 2 and nothing is edited.
            if (checkFlag == 0)
            {
                lblHint.Text = ResourceManager.GetString("EditMeetingOneHint", language);
                return;
            }
            else if (checkFlag > 1)
            {
                lblHint.Text = ResourceManager.GetString("EditMeetingOneHint", language);
                return;
            }
            else if (checkFlag == 1)
            {
                for (int i = 0; i <= lvMeetingsList.Items.Count - 1; i++)
                {
                    ck = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");

                    if (ck.Checked)
                    {
                        MeetingRoomBLL mplbll = new MeetingRoomBLL();              

                        // If CheckIfMeetingEnd returns false for the chosen meeting, editing is
                        // refused with the stopped-meeting hint.
                        if (!mplbll.CheckIfMeetingEnd(int.Parse(lvMeetingsList.DataKeys[i].Value.ToString())))
                        {
                            lblHint.Text = ResourceManager.GetString("CanNotEditStoppedMeeting", language);
                            return;
                        }

                        // The session user must also pass CheckMeetingContractUser for this
                        // meeting; otherwise the cannot-edit hint is shown.
                        if (!mplbll.CheckMeetingContractUser(userName, int.Parse(lvMeetingsList.DataKeys[i].Value.ToString())))
                        {
                            lblHint.Text = ResourceManager.GetString("CanNotEditMeeting", language);
                            return;
                        }

                        // Response.Redirect ends the response here, so the loop never goes past
                        // the single checked row.
                        Response.Redirect("MeetingUpdate.aspx?meetingId=" + lvMeetingsList.DataKeys[i].Value.ToString() + "&backFlag=1");
                    }
                }
            }
        }

        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Marks every row checkbox on the current page; clear all below does the reverse.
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

            // Each checked row is deleted at once by its DataKeys id, read at the same index as
            // its item, while checkFlag counts the deletions.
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

            // Nothing checked shows the delete hint; otherwise the list is rebound with the
            // current filter and the hint is cleared.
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

        protected void btnShowDetail_Click(object sender, EventArgs e)
        {
            CheckBox ck;
            int checkFlag = 0;

            for (int i = 0; i <= lvMeetingsList.Items.Count - 1; i++)
            {
                ck = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (ck.Checked)
                {
                    checkFlag = checkFlag + 1;
                }
            }

            // Uses the same exactly-one rule as edit: no checked row or several checked rows show
            // the one-meeting hint.
            if (checkFlag == 0)
            {
                lblHint.Text = ResourceManager.GetString("EditMeetingOneHint", language);
                return;
            }
            else if (checkFlag > 1)
            {
                lblHint.Text = ResourceManager.GetString("EditMeetingOneHint", language);
                return;
            }
            else if (checkFlag == 1)
            {
                for (int i = 0; i <= lvMeetingsList.Items.Count - 1; i++)
                {
                    ck = (CheckBox)lvMeetingsList.Items[i].FindControl("CheckBoxSelectAllItems");

                    if (ck.Checked)
                    {
                        // Goes to the detail page for the single checked meeting; the redirect
                        // ends the response, so the loop stops there.
                        Response.Redirect("MeetingDetail.aspx?meetingId=" + lvMeetingsList.DataKeys[i].Value.ToString() + "&backFlag=1");
                    }
                }
            }
        }
    }
}
