/*
 * Lists the current user's contact groups, filtered by a typed group name, and adds every member
 * of each checked group as an attendee of the meeting whose ID is in Session["NewMeetingID"].
 * Page_Load checks the session and reads the meeting ID plus the "count" and "flag" query values
 * on every request. It binds the list only on the first request, so later postbacks keep the rows
 * and their checkbox states. btnAddGroup_Click reads each checked row's GroupID through the
 * DataKeys set in BindData. It skips contacts already attending or missing from the address book,
 * and every exit carries "count" and "flag" on to the next page.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class SelectAttendeeByGroupControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;
        private int meetingId;
        private int attendeeCount;
        /// <summary>
        /// Never used for logic here; it is only parsed from the query string and passed back
        /// unchanged on every redirect.
        /// </summary>
        private int flag;
        /// <summary>
        /// These four public strings are refreshed by ShowText on every request, so they are never
        /// stale after a language change.
        /// </summary>
        public string select;
        public string groupName;
        public string notes;
        public string noDataReturnedHint;

        /// <summary>
        /// Load page
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only UserType "0" or "1" may use this control; Response.Redirect with no second
            // argument ends the response, so the lines below never run for a rejected user.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            // The "count" and "flag" query values must be present and numeric, otherwise int.Parse
            // throws before anything is shown.
            attendeeCount = int.Parse(Request.QueryString["count"].ToString());
            flag = int.Parse(Request.QueryString["flag"].ToString());
            // Called on every request, not just the first, so labels and buttons are always set
            // from the current language.
            ShowText(language);
            if (!IsPostBack)
            {
                LoadData();
                // Apostrophes are stripped from the filter text before it reaches
                // GetByContractUser; an empty box passes "".
                BindData(userName, txtGroupName.Text.Trim().Replace("'", ""));    
            }           
        }

        /// <summary>
        /// Show text
        /// </summary>
        /// <param name="userlanguage">User language</param>
        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            groupName = ResourceManager.GetString("GroupName", userlanguage);
            notes = ResourceManager.GetString("Notes", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForGroupList", userlanguage);
            lblHint.Text = ResourceManager.GetString("InviteAttendeeFromAddressbookHint", userlanguage);
            lblView.Text = ResourceManager.GetString("View", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnAddGroup.Text = ResourceManager.GetString("OK", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnBack.Text = ResourceManager.GetString("Cancel", userlanguage);
            txtGroupName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("GroupName", userlanguage);
        }

        /// <summary>
        /// Load data including current contact and all contacts
        /// </summary>
        private void LoadData()
        {
            // Value "1" is the current groups view and value "0" is the contacts view tested in
            // drpViewCategories_SelectedIndexChanged, so the first item is selected by default.
            drpViewCategories.Items.Add(new ListItem(ResourceManager.GetString("MyGroups", language).ToString(), "1"));
            drpViewCategories.Items.Add(new ListItem(ResourceManager.GetString("MyContact", language).ToString(), "0"));
        }

        /// <summary>
        /// Binding data
        /// </summary>
        /// <param name="contactName">Contact name</param>
        /// <param name="groupName">Group name</param>
        private void BindData(string contactName, string groupName)
        {
            BLL.GroupsBLL bllGroups = new GroupsBLL();
            lvGroupList.DataSource = bllGroups.GetByContractUser(contactName, groupName);
            // GroupID must be a column of the returned rows, because btnAddGroup_Click reads
            // DataKeys[i] to find each group.
            lvGroupList.DataKeyNames = new string[] { "GroupID" };
            lvGroupList.DataBind();
        }

        /// <summary>
        /// Button query click event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // Rebinding replaces the rows, so any checkboxes ticked before the query are lost.
            BindData(userName, txtGroupName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// Add groups
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnAddGroup_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
            {
                // Every item template must contain a CheckBox with this ID, otherwise the cast
                // result is null and the Checked access throws.
                CheckBox cbxGroup = (CheckBox)(lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems"));
                if (cbxGroup.Checked)
                {
                    UserGroupBLL bllGroups = new UserGroupBLL();
                    // DataKeys[i] is the key of Items[i], so the checked row and the fetched group
                    // always match.
                    IList groupitems = bllGroups.GetByGroupID(int.Parse(lvGroupList.DataKeys[i].Value.ToString()));
                    foreach (UserGroup ug in groupitems)
                    {
                        AttendeesBLL bllAttendee = new AttendeesBLL();
                        // The duplicate check and AddAttendee both pass 1 as the third or sixth
                        // argument, so the same kind of attendee is checked and added. A contact
                        // in two checked groups is therefore added only once.
                        if (!bllAttendee.CheckContactIdExist(int.Parse(ug.Contractid.ToString()), meetingId, 1))
                        {
                            AddressBookBLL bllAddressBook = new AddressBookBLL();
                            AddressBook model = new AddressBook();
                            model = bllAddressBook.GetById(ug.Contractid.ToString());
                            // A contact ID with no address book entry is skipped silently rather
                            // than added without a name or email.
                            if (model != null)
                            {
                                bllAttendee.AddAttendee(meetingId, ug.Contractid, model.Name, model.Email, model.Telephone, 1, 0);
                            }
                        }
                    }
                }
            }
            // Redirects after all groups are processed, so a failure part way leaves earlier
            // members already added.
            Response.Redirect("Attendees.aspx?count=" + attendeeCount + "&flag=" + flag);
        }

        /// <summary>
        /// Button select all click event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Only the rows now bound are affected; after a query that is the filtered list.
            for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
            {
                CheckBox cbxGroup = (CheckBox)(lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems"));
                cbxGroup.Checked = true;
            }
        }

        /// <summary>
        ///  Button clear all click event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
            {
                CheckBox cbxGroup = (CheckBox)(lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems"));
                cbxGroup.Checked = false;
            }
        }

        /// <summary>
        /// Button back click event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Attendees.aspx?count=" + attendeeCount + "&flag=" + flag);
        }

        /// <summary>
        /// Drop down list selected index changed event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        protected void drpViewCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the groups view ("1") again does nothing, since this page already shows
            // groups.
            if (drpViewCategories.SelectedValue == "0")
            {
                Response.Redirect("SelectAttendeesFromAddressbook.aspx?count=" + attendeeCount + "&flag=" + flag);
            }
        }
    }
}
