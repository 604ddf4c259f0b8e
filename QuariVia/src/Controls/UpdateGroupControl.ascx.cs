/*
 * Code-behind for a user control that edits one address-book group: each load checks the session,
 * reads groupId from the query string and sends away users who do not own that group, and the
 * first load fills the name, notes and a contact list. Each contact row carries a checkbox.
 * btnSubmit_Click saves the name and notes, then adds or removes each listed contact so membership
 * matches the checkboxes. Query and Back rebind the list with or without a name filter. cvName
 * fails validation when GroupsBLL.CheckGroupNameExistForUpdate returns false.
 */
using System;
using System.Web.UI.WebControls;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public partial class UpdateGroupControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// These are set on every Page_Load, so handlers that run later in the same postback
        /// (submit, query, validation) can use them.
        /// </summary>
        private string language;
        private string userName;
        private int groupId;
        /// <summary>
        /// These public localized labels are filled by ShowText on every load, before any event
        /// handler runs.
        /// </summary>
        public string select;
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;
        public string editContactTip;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Only UserType "0" or "1" may stay; anyone else, or a missing or blank user name,
            // goes to the login page and the request ends there.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            userName = Session["UserName"].ToString();

            // groupId is read from the query string on every request, postbacks included, because
            // page fields do not survive between requests.
            groupId = int.Parse(Request.QueryString["groupId"].ToString());

            //只能修改自己的组
            if (new GroupsBLL().GetById(groupId.ToString()).ContractUser != userName)
            {
                // This is reached when the group's ContractUser differs from the signed-in user,
                // and the redirect ends the request before any edit runs.
                Response.Redirect("Group.aspx");
            }

            txtName.Focus();

            Utilities.TieButton(this.Page, txtName, btnSubmit);

            Utilities.TieButton(this.Page, txtContactName, btnQuery);

            // Back is hidden on each load; btnQuery_Click shows it again, since that handler runs
            // after Page_Load.
            btnBack.Visible = false;

            ShowText(language);

            if (!IsPostBack)
            {
                // Binding happens only on the first request, so postbacks keep the rows and
                // checkbox states that btnSubmit_Click reads; single quotes are stripped from the
                // filter.
                BindData(groupId, userName, txtContactName.Text.Trim().Replace("'", ""));
            }
        }

        private void ShowText(string userlanguage)
        {
            lblAddressBook.Text = ResourceManager.GetString("AddressBook", userlanguage);
            lblUpdateGroup.Text = ResourceManager.GetString("UpdateGroup", userlanguage);
            lblName.Text = ResourceManager.GetString("GroupName", userlanguage);
            lblNotes.Text = ResourceManager.GetString("Notes", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            select = ResourceManager.GetString("Select", userlanguage);
            name = ResourceManager.GetString("Name", userlanguage);
            email = ResourceManager.GetString("Email", userlanguage);
            telephone = ResourceManager.GetString("Telephone", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForContactList", userlanguage);
            editContactTip = ResourceManager.GetString("ClickToEditContactInfo", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            txtContactName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("Name", userlanguage);
            rfvName.ErrorMessage = ResourceManager.GetString("NullGroupNameMsg", userlanguage);
            rfvContactName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
        }

        /// <summary>
        /// This reloads the group's name and notes and binds the contacts from
        /// AddressBookBLL.GetByContractUser, with ID as each row's data key. Callers pass the
        /// signed-in user as contactName and the filter text as name. It overwrites txtName and
        /// txtNotes, so a Query or Back drops unsaved edits there.
        /// </summary>
        private void BindData(int groupId, string contactName, string name)
        {
            GroupsBLL myGroupsBll = new GroupsBLL();
            Groups myGroups = new Groups();
            myGroups = myGroupsBll.GetById(groupId.ToString());

            txtName.Text = myGroups.GroupName;
            txtNotes.Text = myGroups.Notes;

            AddressBookBLL myAddressBookBll = new AddressBookBLL();
            lvContactList.DataSource = myAddressBookBll.GetByContractUser(contactName, name);
            lvContactList.DataKeyNames = new string[1] { "ID" };
            lvContactList.DataBind();
        }

        protected void ShowDetail_Command(object sender, CommandEventArgs e)
        {
            string strCmdName = e.CommandName.ToString();

            switch (strCmdName)
            {
                case "EditDetail":
                    // The contact ID is passed along with backFlag=3 and the current groupId.
                    Response.Redirect("UpdateContact.aspx?" + "contactId=" + e.CommandArgument.ToString() + "&backFlag=3"
                        + "&" + "groupId=" + groupId);
                    break;
            }
        }

        /// <summary>
        /// This asks UserGroupBLL whether the contact belongs to the group read in Page_Load, so it
        /// gives meaningful results only after Page_Load has set groupId.
        /// </summary>
        public bool GroupStat(int contactId)
        {
            UserGroupBLL myUserGroupBll = new UserGroupBLL();
            return myUserGroupBll.InGroup(contactId, groupId);
        }

        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            // Stop when any validator on the page failed, for example cvName finding a name
            // conflict.
            if (!this.Page.IsValid)
            {
                return;
            }

            try
            {
                GroupsBLL myGroupsBll = new GroupsBLL();
                myGroupsBll.UpdateGroup(groupId, txtName.Text.Trim(), txtNotes.Text.Trim(), userName);
            }
            catch
            {
                // If the group update throws, membership is left untouched and the hint shows a
                // localized failure message.
                lblHint.Text = ResourceManager.GetString("UpdateFail", language);
                txtName.Focus();
                return;
            }

            UserGroupBLL myUserGroupBll = new UserGroupBLL();
            // Sync row by row, where DataKeys[i] holds the ID for Items[i]: checked and not in the
            // group adds the contact, unchecked and in the group removes it, otherwise nothing is
            // written. Example: a member still checked costs one InGroup call and no write.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (chk.Checked)
                {
                    if (!myUserGroupBll.InGroup(int.Parse(lvContactList.DataKeys[i].Value.ToString()), groupId))
                    {
                        myUserGroupBll.AddUserToGroup(groupId, int.Parse(lvContactList.DataKeys[i].Value.ToString()));
                    }
                }
                else
                {
                    if (myUserGroupBll.InGroup(int.Parse(lvContactList.DataKeys[i].Value.ToString()), groupId))
                    {
                        myUserGroupBll.ExecuteSQLDeleteUserInGroup(int.Parse(lvContactList.DataKeys[i].Value.ToString()), groupId);
                    }
                }
            }
            // The redirect comes only after every listed row has been processed.
            Response.Redirect("Group.aspx");
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("Group.aspx");
        }

        protected void btnSelectAll_Click(object sender, System.EventArgs e)
        {
            // Only currently bound rows change, so after a Query just the filtered contacts are
            // ticked; nothing is saved until Submit.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                chk.Checked = true;
            }
        }

        protected void btnClearAll_Click(object sender, System.EventArgs e)
        {
            // As with Select All, only bound rows are cleared and nothing is saved until Submit.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                chk.Checked = false;
            }
        }

        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            // Clearing the filter rebinds all of the user's contacts.
            txtContactName.Text = string.Empty;
            BindData(groupId, userName, txtContactName.Text.Trim().Replace("'", ""));
            btnBack.Visible = false;
        }

        protected void btnQuery_Click(object sender, System.EventArgs e)
        {
            BindData(groupId, userName, txtContactName.Text.Trim().Replace("'", ""));
            btnBack.Visible = true;
        }

        protected void cvName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            GroupsBLL myGroupsBLL = new GroupsBLL();
            // A false result marks the name invalid and swaps in the GroupNameSame message;
            // otherwise args.IsValid keeps its default of true.
            if (!myGroupsBLL.CheckGroupNameExistForUpdate(txtName.Text.ToString(), userName, groupId))
            {
                args.IsValid = false;
                cvName.ErrorMessage = ResourceManager.GetString("GroupNameSame", language);
            }
        }
    }
}
