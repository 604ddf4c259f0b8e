/*
 * Implements an ASP.NET user control for creating a contact group and adding chosen contacts to
 * it. Page_Load sends anyone to Login.aspx whose session has no user name or whose user type is
 * not "0" or "1", then loads localized text and binds the contact list on the first request. Query
 * and Back rebind the list with or without a name filter, and Select All and Clear All set every
 * row's checkbox. Submit runs only when page validation, including cvName's duplicate-name check,
 * succeeds. It creates the group, takes an ID from GetTopGroupID for the user, links each checked
 * row's ID to it, and returns to Group.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Security;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public partial class AddGroupControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;

        /// <summary>
        /// These public strings are reassigned on every load by ShowText in the current language;
        /// nothing else in this file reads them.
        /// </summary>
        public string select = String.Empty;
        public string name = String.Empty;
        public string email = String.Empty;
        public string telephone = String.Empty;
        public string noDataReturnedHint = String.Empty;
        public string editContactTip = String.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Because of short-circuiting, UserType is read only after a non-blank UserName has
            // been found.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty
              || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                // Response.Redirect with one argument ends the response, so the rest of Page_Load
                // does not run for a rejected session.
                Response.Redirect("~/Login.aspx");
            }

            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            //回车提交表单绑定代码
            this.txtName.Focus();            
            // Each call pairs a text box with a button: the group name box goes with Submit and
            // the contact filter box goes with Query.
            SuperVComponents.Utilities.TieButton(this.Page, this.txtName, this.btnSubmit);
            SuperVComponents.Utilities.TieButton(this.Page, this.txtContactName, this.btnQuery);

            // Back is hidden on every load. Click handlers run after Page_Load, so only
            // btnQuery_Click leaves it visible for that render.
            btnBack.Visible = false;

            ShowText(language);

            // Binding only on the first request keeps the rendered rows and their checkbox states
            // across postbacks, so Submit sees the user's checks.
            if (!IsPostBack)
            {
                // Single quotes are stripped from the filter, so "O'Neil" is sent as "ONeil". On
                // the first request the box is empty.
                BindData(userName, txtContactName.Text.Trim().Replace("'",""));
            }
        }

        private void ShowText(string userlanguage)
        {            
            lblAddressBook.Text = SuperVComponents.ResourceManager.GetString("AddressBook", userlanguage);
            lblNewGroup.Text = SuperVComponents.ResourceManager.GetString("NewGroup", userlanguage);
            lblName.Text = SuperVComponents.ResourceManager.GetString("GroupName", userlanguage);
            lblNotes.Text = SuperVComponents.ResourceManager.GetString("Notes", userlanguage);            
            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);                   

            select = SuperVComponents.ResourceManager.GetString("Select", userlanguage);
            name = SuperVComponents.ResourceManager.GetString("Name", userlanguage);
            email = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            telephone = SuperVComponents.ResourceManager.GetString("Telephone", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoDataReturnedForContactList", userlanguage);
            editContactTip = SuperVComponents.ResourceManager.GetString("ClickToEditContactInfo", userlanguage);

            btnQuery.Text = SuperVComponents.ResourceManager.GetString("Query", userlanguage);
            btnSelectAll.Text = SuperVComponents.ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = SuperVComponents.ResourceManager.GetString("ClearAll", userlanguage);
            btnBack.Text = SuperVComponents.ResourceManager.GetString("Back", userlanguage); 

            txtContactName_TextBoxWatermarkExtender.WatermarkText = SuperVComponents.ResourceManager.GetString("Name", userlanguage);
            rfvName.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullGroupNameMsg", userlanguage);
            rfvContactName.ErrorMessage = SuperVComponents.ResourceManager.GetString("QueryContentNull", userlanguage);
         }

        /// <summary>
        /// The first parameter receives the session user name and the second receives the name
        /// filter. Both are passed in that order to GetByContractUser.
        /// </summary>
        private void BindData(string contactName, string name)
        {
            AddressBookBLL bll = new AddressBookBLL();            

            lvContactList.DataSource = bll.GetByContractUser(contactName, name);
            // Keying rows by "ID" lets btnSubmit_Click read each row's contact ID through
            // DataKeys[i].
            lvContactList.DataKeyNames = new string[] { "ID" };
            lvContactList.DataBind();
        }

        protected void ShowDetail_Command(object sender, CommandEventArgs e)
        {
            string command = e.CommandName.ToString();

            switch (command)
            {
                case "EditDetail":
                    // The command argument is appended to the query string unchanged, together
                    // with backFlag=2.
                    Response.Redirect("UpdateContact.aspx?contactId=" + e.CommandArgument.ToString() + "&backFlag=2");
                    break;
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            //服务器端验证失败，不再进行处理
            if (!Page.IsValid)
            {
                return;
            }

            int newGroupId;
            GroupsBLL groupBll = new GroupsBLL();
            try
            {
                // If either AddGroup or GetTopGroupID throws, the hint shows AddFail and no
                // contacts are linked.
                groupBll.AddGroup(txtName.Text.Trim(), txtNotes.Text.Trim(), userName);
                newGroupId = groupBll.GetTopGroupID(userName);
            }
            catch
            {
                lblHint.Text = SuperVComponents.ResourceManager.GetString("AddFail", language);
                txtName.Focus();
                return;
            }

            // Items[i] and DataKeys[i] share an index, so each checked box is matched with its own
            // row's ID.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox cb = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");

                if (cb.Checked)
                {
                    UserGroupBLL userGroupBll = new UserGroupBLL();
                    userGroupBll.AddUserToGroup(newGroupId, int.Parse((lvContactList.DataKeys[i].Value).ToString()));
                }
            }

            Response.Redirect("Group.aspx");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("Group.aspx");
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // Rebinding rebuilds the rows, so any checks made before the query are lost. Back
            // becomes visible so the user can return to the unfiltered list.
            BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
            btnBack.Visible = true;
        }

        //全选按钮事件
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox cb = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                cb.Checked = true;
            }
        }

        //清除按钮事件
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox cb = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                cb.Checked = false;
            }
        }

        /// <summary>
        /// 刷新联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // The box is cleared first so BindData receives an empty filter. The next load then
            // hides Back again.
            txtContactName.Text = string.Empty;
            BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
            btnBack.Visible = false;
        }

        protected void cvName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            GroupsBLL tmpBll = new GroupsBLL();
            // When CheckGroupNameExistForAdd returns false for the raw, untrimmed name, validation
            // fails with the GroupNameSame message. That failure makes Page.IsValid false in
            // btnSubmit_Click.
            if (!tmpBll.CheckGroupNameExistForAdd(txtName.Text.ToString(), userName))
            {
                args.IsValid = false;
                cvName.ErrorMessage = SuperVComponents.ResourceManager.GetString("GroupNameSame", language);                
            }
        }        
    }
}
