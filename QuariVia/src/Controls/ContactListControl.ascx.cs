/*
 * Shows the signed-in user's contact list in a ListView and handles querying by name, selecting,
 * editing and deleting contacts. Page_Load checks the session and localizes all text on every
 * request. It fills the view dropdown and binds the list only on the first request. Every rebind
 * goes through BindData, which reads the filter straight from txtContactName, so query, delete and
 * back all use whatever text is in that box at the time. The edit and delete handlers walk the
 * ListView rows by index and rely on DataKeys[i] holding the contact ID that BindData configures.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using AjaxControlToolkit;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    public class ContactListControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Language code from Utilities.InitLanguage. It is refreshed in Page_Load on each request
        /// and used for the hint strings the handlers set later.
        /// </summary>
        private string language;
        /// <summary>
        /// Session user name. It is set in Page_Load before any event handler runs and is passed as
        /// the owner to every BindData call.
        /// </summary>
        private string userName;
        /// <summary>
        /// Localized strings filled by ShowText on every request, so they are set on postbacks as
        /// well as on the first request.
        /// </summary>
        public string select, name, email, telephone, noDataReturnedHint, editContactTip;

        protected UpdatePanel UpdatePanel1;
        protected Label lblAddressBook;
        protected Label lblView;
        protected DropDownList drpViewCategories;
        protected TextBox txtContactName;
        protected TextBoxWatermarkExtender txtContactName_TextBoxWatermarkExtender;
        protected Button btnQuery;
        protected Button btnBack;
        protected RequiredFieldValidator rfvContactName;
        protected Label lblHint;
        protected ListView lvContactList;
        protected Button btnAddContact;
        protected Button btnEdit;
        protected Button btnSelectAll;
        protected Button btnClearAll;
        protected Button btnDelete;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Anyone without a non-blank session user name, or whose UserType is neither "0" nor
            // "1", is sent to the login page; Response.Redirect ends the response, so nothing
            // below runs for them.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();

            // Hidden on every request because Page_Load runs before click handlers. Only
            // btnQuery_Click turns it back on, so the back button appears just on the response to
            // a query.
            btnBack.Visible = false;
            txtContactName.Focus();
            Utilities.TieButton(this.Page, txtContactName, btnQuery);

            // Runs before the IsPostBack check so button texts, the validator message and the
            // watermark are set on postbacks too.
            ShowText(language);

            if (!Page.IsPostBack)
            {
                // Only on the first request, because running it on postbacks would add the two
                // dropdown items again.
                LoadData();
                BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
            }
        }

        #region 显示文字
        /// <summary>
        /// 显示页面文本
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            name = ResourceManager.GetString("Name", userlanguage);
            email = ResourceManager.GetString("Email", userlanguage);
            telephone = ResourceManager.GetString("Telephone", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForContactList", userlanguage);
            editContactTip = ResourceManager.GetString("ClickToEditContactInfo", userlanguage);

            lblAddressBook.Text = ResourceManager.GetString("AddressBook", userlanguage);
            lblView.Text = ResourceManager.GetString("View", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnAddContact.Text = ResourceManager.GetString("AddContact", userlanguage);
            btnEdit.Text = ResourceManager.GetString("Edit", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnDelete.Text = ResourceManager.GetString("Delete", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);

            rfvContactName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
            txtContactName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("Name", userlanguage);
        }
        #endregion

        /// <summary>
        /// 数据加载,加载通讯录下拉菜单内容
        /// </summary>
        private void LoadData()
        {
            // Value "0" keeps the user on this list; value "1" is the one
            // drpViewCategories_SelectedIndexChanged sends to Group.aspx.
            drpViewCategories.Items.Add(new ListItem(ResourceManager.GetString("MyContact", language).ToString(), "0"));
            drpViewCategories.Items.Add(new ListItem(ResourceManager.GetString("MyGroups", language).ToString(), "1"));
        }

        /// <summary>
        /// Handles item commands from the list. Only "EditDetail" acts: it sends the contact ID
        /// from CommandArgument to UpdateContact.aspx with backFlag=1. Any other command name is
        /// ignored.
        /// </summary>
        protected void ShowDetail_Command(object sender, CommandEventArgs e)
        {
            string commandname = e.CommandName.ToString();
            switch (commandname)
            {
                case "EditDetail":
                    Response.Redirect("UpdateContact.aspx?contactId=" + e.CommandArgument.ToString() + "&backFlag=1");
                    break;
            }
        }

        /// <summary>
        /// 查询及排序联系人列表
        /// </summary>
        /// <param name="contactName">联系人名称</param>
        /// <param name="name">查询指定联系人姓名</param>
        private void BindData(string contactName, string name)
        {
            AddressBookBLL bll = new AddressBookBLL();
            // The owner comes from contactName, while the name filter is read from txtContactName,
            // trimmed and with apostrophes removed; for example " O'Neil " becomes "ONeil".
            lvContactList.DataSource = bll.GetByContractUser(contactName, txtContactName.Text.Trim().Replace("'", ""));
            // Keying by "ID" lets the edit and delete handlers turn row index i into a contact ID
            // through DataKeys[i].
            lvContactList.DataKeyNames = new string[] { "ID" };
            lvContactList.DataBind();
        }

        /// <summary>
        /// 按被联系人姓名查询联系人
        /// </summary>
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // Rebinds with the typed text as filter, then shows the back button so the user can
            // return to the unfiltered list.
            BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
            btnBack.Visible = true;
            lblHint.Text = string.Empty;
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        protected void btnAddContact_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Users/NewContact.aspx");
        }

        /// <summary>
        /// 修改联系人
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            // The first pass only counts checked rows, so the right outcome can be chosen before
            // any redirect: a hint for none, another hint for more than one, or editing when
            // exactly one is checked.
            int checkcount = 0;
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox checkBox = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (checkBox.Checked)
                {
                    checkcount++;
                }
            }
            //如果没有选择联系人
            if (checkcount == 0)
            {
                lblHint.Text = ResourceManager.GetString("EditContactHint", language);
            }
            else if (checkcount > 1)
            {
                lblHint.Text = ResourceManager.GetString("EditContactOneHint", language);
            }
            else if (checkcount == 1)
            {
                // The second pass finds the single checked row, and Response.Redirect ends the
                // response, so the loop stops there. For example, with three rows and only the
                // second checked, DataKeys[1] supplies the contactId.
                for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
                {
                    CheckBox checkBox = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                    if (checkBox.Checked)
                    {
                        Response.Redirect("UpdateContact.aspx?contactId=" + lvContactList.DataKeys[i].Value.ToString() + "&backFlag=1");
                    }
                }
            }
        }

        /// <summary>
        /// 全部选择
        /// </summary>
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every row currently bound in the ListView and clears any earlier hint.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox checkBox = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                checkBox.Checked = true;
            }
            lblHint.Text = string.Empty;
        }

        /// <summary>
        /// 清除选择
        /// </summary>
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            // Unchecks every bound row and clears any earlier hint.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox checkBox = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                checkBox.Checked = false;
            }
            lblHint.Text = string.Empty;
        }

        /// <summary>
        /// 删除联系人
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            //记录选中的Checkbox
            int checkcount = 0;
            // One BLL instance is reused for every delete in the loop below.
            AddressBookBLL bll = new AddressBookBLL();
            //循环取出ListView的子项
            for (int j = 0; j <= lvContactList.Items.Count - 1; j++)
            {
                //查找ListView中checkbox控件
                CheckBox checkBox = (CheckBox)lvContactList.Items[j].FindControl("CheckBoxSelectAllItems");
                // Each checked row is deleted by its own call, keyed by the row's DataKeys ID
                // parsed to int. The rows stay in the ListView until the rebind below.
                if (checkBox.Checked)
                {
                    //判断选中的Checkbox控件,删除联系人
                    bll.ExecuteSQLDeleteContact(int.Parse(lvContactList.DataKeys[j].Value.ToString()));
                    checkcount++;
                }
            }
            // With nothing checked, no delete ran, so the list is left as is and a hint is shown.
            // Otherwise the list is rebound with the current filter text, so deleted contacts drop
            // out and the query stays applied.
            if (checkcount == 0)
            {
                lblHint.Text = ResourceManager.GetString("DeleteContactHint", language);
            }
            else
            {
                BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
                lblHint.Text = string.Empty;
            }
        }

        /// <summary>
        /// 返回所有联系人列表
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the box first matters because BindData reads its filter from
            // txtContactName; the rebind then runs with empty text. btnBack stays hidden because
            // Page_Load hid it on this request.
            txtContactName.Text = string.Empty;
            BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// 选择查看类型改变事件,跳转到相应页面
        /// </summary>
        protected void drpViewCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only value "1" leaves the page; choosing "0" causes a postback that changes nothing.
            if (drpViewCategories.SelectedValue == "1")
            {
                Response.Redirect("Group.aspx");
            }
        }
    }
}
