/*
 * Lists the signed-in user's meeting groups in a ListView, with filtering by group name, checkbox
 * selection, and buttons to add, edit or delete groups. Page_Load sends anyone without a user
 * name, or with a user type other than "0" or "1", to the login page. It localises the texts on
 * every request and binds the unfiltered list on first load. Each row's checkbox is found by ID
 * and paired with the DataKeys entry at the same index to get its GroupID, which the edit and
 * delete handlers rely on. A dropdown switches to the address book view.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace QuariVia.Controls
{
    public partial class GroupListControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Localised strings refreshed on every request by ShowText and exposed as public fields;
        /// this class only writes them.
        /// </summary>
        public string select, groupName, notes, noDataReturnedHint, editGroupTip;
        private string language;
        private string userName;

        protected void Page_Load(object sender, EventArgs e)
        {
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == string.Empty) || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                // The single-argument Redirect ends the response, so rejected users never reach
                // the session reads below.
                Response.Redirect("~/Login.aspx");
            }
            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Hidden on every request and shown only by btnQuery_Click, so the back button appears
            // only on the response to a query.
            btnBack.Visible = false;
            ShowText(language);
            if (!IsPostBack)
            {
                // Dropdown items are added only on the first load; the list keeps them across
                // postbacks, and adding them again would duplicate them.
                LoadData();
                // The filter text is empty on first load; apostrophes are stripped from it here
                // and in every other BindData call.
                BindData(userName, txtGroupName.Text.Trim().Replace("'", ""));
            }
        }

        //多语言切换
        private void ShowText(string userlanguage)
        {
            //Attribute
            select = SuperVComponents.ResourceManager.GetString("Select", userlanguage);
            groupName = SuperVComponents.ResourceManager.GetString("GroupName", userlanguage);
            notes = SuperVComponents.ResourceManager.GetString("Notes", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoDataReturnedForGroupList", userlanguage);
            editGroupTip = SuperVComponents.ResourceManager.GetString("ClickToEditGroupInfo", userlanguage);
            
            //Lable
            lblAddressBook.Text = SuperVComponents.ResourceManager.GetString("AddressBook", userlanguage);
            lblView.Text=SuperVComponents.ResourceManager.GetString("View",userlanguage);
            
            //Button
            btnQuery.Text = SuperVComponents.ResourceManager.GetString("Query", userlanguage);
            btnAddGroup.Text = SuperVComponents.ResourceManager.GetString("AddGroup", userlanguage);
            btnEdit.Text = SuperVComponents.ResourceManager.GetString("Edit", userlanguage);
            btnSelectAll.Text = SuperVComponents.ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = SuperVComponents.ResourceManager.GetString("ClearAll", userlanguage);
            btnDelete.Text = SuperVComponents.ResourceManager.GetString("Delete", userlanguage);
            btnBack.Text = SuperVComponents.ResourceManager.GetString("Back", userlanguage);

            //RequiredFieldValidator
            rfvGroupName.ErrorMessage = SuperVComponents.ResourceManager.GetString("QueryContentNull", userlanguage);

            //TextBoxWatermarkExtender
            txtGroupName_TextBoxWatermarkExtender.WatermarkText = SuperVComponents.ResourceManager.GetString("GroupName", userlanguage);
        }

        //载入数据
        private void LoadData()
        {
            // Value "1" is this group view and is listed first, so it is the initial selection;
            // "0" leads to the address book through drpViewCategories_SelectedIndexChanged.
            drpViewCategories.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("MyGroups", language).ToString(), "1"));
            drpViewCategories.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("MyContact", language).ToString(), "0"));
        }

        protected void ShowDetail_Command(object sender, CommandEventArgs e)
        {
            string cmd = e.CommandName.ToString();

            // Only EditDetail is handled, with the group id taken from CommandArgument; any other
            // command name is ignored.
            switch (cmd)
            {
                case "EditDetail":
                    Response.Redirect("UpdateGroup.aspx?groupId=" + e.CommandArgument.ToString());
                    break;
            }
        }

        //Bind data
        private void BindData(string contactName, string groupName)
        {
            BLL.GroupsBLL objBll = new BLL.GroupsBLL();
            lvGroupList.DataSource = objBll.GetByContractUser(contactName,groupName);
            // Making GroupID the data key lets the handlers read DataKeys[i] for the row at
            // Items[i].
            lvGroupList.DataKeyNames = new string[] { "GroupID" };
            lvGroupList.DataBind();
        }

        //查询
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            BindData(userName, txtGroupName.Text.Trim().Replace("'", ""));
            btnBack.Visible = true;
        }


        //新建会议组
        protected void btnAddGroup_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Users/NewGroup.aspx");
        }

        //编辑会议组
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            int index = 0;
            // Counts the checked rows: none or several show a hint, and exactly one opens that
            // group for editing.
            for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
            {
                CheckBox chkDelete = (CheckBox)lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (chkDelete.Checked == true)
                {
                    index = index + 1;
                }
            }
            if (index==0)
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("EditGroupHint", language);
            }
            else if (index > 1)
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("EditGroupOneHint", language);
            }
            else if (index == 1)
            {
                // With one checked row, for example only item 2 of five, this loop reaches i = 2
                // and redirects with DataKeys[2]; the redirect ends the response there.
                for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
                {
                    CheckBox chkDelete = (CheckBox)lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems");
                    if (chkDelete.Checked == true)
                    {
                        Response.Redirect("UpdateGroup.aspx?groupId=" + lvGroupList.DataKeys[i].Value.ToString());
                    }
                }
            }
        }

        //全选
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
            {
                CheckBox chkDelete = (CheckBox)lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems");
                chkDelete.Checked = true;
            }
        }

        //取消
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
            {
                CheckBox chkDelete = (CheckBox)lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems");
                chkDelete.Checked = false;
            }
        }

        //删除
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            int index = 0;
            BLL.GroupsBLL objBll = new BLL.GroupsBLL();
            BLL.UserGroupBLL objUserGroupBLL = new BLL.UserGroupBLL();
            for (int i = 0; i <= lvGroupList.Items.Count - 1; i++)
            {
                CheckBox chkDelete = (CheckBox)lvGroupList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (chkDelete.Checked == true)
                {
                    // Each checked group is deleted, then every user link to the same GroupID is
                    // removed.
                    objBll.ExecuteSQLDeleteGroup(Int32.Parse(lvGroupList.DataKeys[i].Value.ToString()));
                    objUserGroupBLL.ExecuteSQLDeleteAllUsersInGroup(Int32.Parse(lvGroupList.DataKeys[i].Value.ToString()));
                    index = index + 1;
                }
            }
            // With no checked row only the hint is shown; otherwise the list is rebound with the
            // current filter so the deleted rows disappear.
            if (index == 0)
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("DeleteGroupHint", language);
            }
            else
                BindData(userName, txtGroupName.Text.Trim().Replace("'", ""));
        }

        //返回
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the filter before rebinding brings back the full list.
            txtGroupName.Text = string.Empty;
            BindData(userName, txtGroupName.Text.Trim().Replace("'", ""));
        }

        protected void drpViewCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "0" acts; choosing "1" keeps the current group list.
            if (drpViewCategories.SelectedValue=="0")
            {
                Response.Redirect("AddressBook.aspx");
            }
        }
    }
}
