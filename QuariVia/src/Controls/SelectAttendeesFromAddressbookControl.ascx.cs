/*
 * Lets a logged-in user pick contacts from their address book and add them as ordinary attendees
 * of the meeting whose id is stored in Session["NewMeetingID"]. Page_Load checks the session and
 * reads count and flag from the query string. On first load it also fills the view list and binds
 * the contacts that match the name filter. Switching to the group view, confirming or cancelling
 * redirects to a sibling page and passes count and flag on unchanged, so those values move between
 * the pages only through the query string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
using Model;

namespace QuariVia.Controls
{
    /// <summary>
    /// SelectAttendeesFromAddressbookControl控件是用于会议通知页面的选择参加会议的通讯录联系人的控件。
    /// </summary>
    public class SelectAttendeesFromAddressbookControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label lblHint;
        protected System.Web.UI.WebControls.Label lblView;
        protected System.Web.UI.WebControls.DropDownList drpViewCategories;
        protected System.Web.UI.WebControls.TextBox txtContactName;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtContactName_TextBoxWatermarkExtender;
        protected System.Web.UI.WebControls.Button btnQuery;
        protected System.Web.UI.WebControls.ListView lvContactList;
        protected System.Web.UI.WebControls.Button btnAddContact;
        protected System.Web.UI.WebControls.Button btnSelectAll;
        protected System.Web.UI.WebControls.Button btnClearAll;
        protected System.Web.UI.WebControls.Button btnBack;

        private string language;
        //当前登陆成功的用户，必须为高级用户或初级用户
        private string userName;
        //会议id，从会议通知页面传递过来。
        private int meetingId;
        //与会人员统计，从会议通知页面传递过来，用于计算是否超出会议媒体参数允许的最大与会人数
        private int attendeeCount;
        //窗口标志位，指明输入框的名称。
        private int flag;

        //被JavaScript引用相关
        public string select;
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;

        /// <summary>
        /// 页面加载事件。
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //检测用户是否已经登录
            //当Session["UserName"]为null，说明Session已经过期
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1")))
            {
                // A failed check goes to TimeOut.aspx rather than the login page; the rule that
                // UserType must be "0" or "1" is the same as on the notice control.
                Response.Redirect("~/TimeOut.aspx");
            }
            language = SuperVComponents.Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // The meeting id comes from the session, not the query string, so this page needs
            // NewMeetingID set beforehand. A missing value throws here.
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            attendeeCount = int.Parse(Request.QueryString["count"].ToString());
            flag = int.Parse(Request.QueryString["flag"].ToString());
            txtContactName.Focus();
            //指定txtQueryName为此次搜索网页默认取消技术按钮的文本框，文本框失去焦点时，点击不会发生回送。
            SuperVComponents.Utilities.TieButton(this.Page, txtContactName, btnQuery);
            ShowText(language);
            if (!IsPostBack)
            {
                LoadData();
                // The current user name is passed as the first argument and the filter text,
                // stripped of single quotes, as the second; btnQuery_Click does the same.
                BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
            }
        }

        //显示相关信息
        private void ShowText(string userlanguage)
        {
            //JavaScript相关的资源文件显示
            select = SuperVComponents.ResourceManager.GetString("Select", userlanguage);
            name = SuperVComponents.ResourceManager.GetString("Name", userlanguage);
            email = SuperVComponents.ResourceManager.GetString("Email", userlanguage);
            telephone = SuperVComponents.ResourceManager.GetString("Telephone", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoDataReturnedForContactList", userlanguage);

            lblHint.Text = SuperVComponents.ResourceManager.GetString("InviteAttendeeFromAddressbookHint", userlanguage);
            lblView.Text = SuperVComponents.ResourceManager.GetString("View", userlanguage);
            btnQuery.Text = SuperVComponents.ResourceManager.GetString("Query", userlanguage);
            btnAddContact.Text = SuperVComponents.ResourceManager.GetString("OK", userlanguage);
            btnSelectAll.Text = SuperVComponents.ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = SuperVComponents.ResourceManager.GetString("ClearAll", userlanguage);
            btnBack.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);
            txtContactName_TextBoxWatermarkExtender.WatermarkText = SuperVComponents.ResourceManager.GetString("Name", userlanguage);
        }

        //下拉列表初始化
        private void LoadData()
        {
            // The values "0" and "1" are what drpViewCategories_SelectedIndexChanged compares;
            // only "1" leads anywhere.
            drpViewCategories.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("MyContact", language).ToString(), "0"));
            drpViewCategories.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("MyGroups", language).ToString(), "1"));
        }

        //数据绑定
        private void BindData(string contactName, string name)
        {
            AddressBookBLL bllAddressBook = new AddressBookBLL();
            // Despite the parameter names, the first argument carries the logged-in user name and
            // the second the contact-name filter, as both callers pass them.
            lvContactList.DataSource = bllAddressBook.GetByContractUser(contactName, name);
            lvContactList.DataKeyNames = new string[] { "ID" };
            lvContactList.DataBind();
        }


        //下拉列表触发,当切换视图另一方式（切换到会议组）时，窗口跳转。
        protected void drpViewCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "0" does nothing, so the contact list stays as it was bound.
            if (drpViewCategories.SelectedValue == "1")
            {
                Response.Redirect("SelectAttendeeGroup.aspx?count=" + attendeeCount + "&flag=" + flag);
            }
        }

        //搜索按钮
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // Rebinding recreates the list items, so any checkbox ticks made before the search are
            // lost.
            BindData(userName, txtContactName.Text.Trim().Replace("'", ""));
        }

        //确认添加被选中的与会人员
        protected void btnAddContact_Click(object sender, EventArgs e)
        {
            for (int row = 0; row <= lvContactList.Items.Count - 1; row++)
            {
                CheckBox cbxSelect = (CheckBox)lvContactList.Items[row].FindControl("CheckBoxSelectAllItems");
                if (cbxSelect.Checked)
                {
                    AttendeesBLL bllAttendees = new AttendeesBLL();
                    // The existence check stops a contact from being added twice as an ordinary
                    // attendee of this meeting. Confirming contact 7 twice leaves one attendee
                    // row.
                    if (!bllAttendees.CheckContactIdExist(int.Parse(lvContactList.DataKeys[row].Value.ToString()), meetingId, (int)SuperVComponents.Utilities.AttendeeType.AttendeeType1))
                    {
                        AddressBookBLL bllAddressBook = new AddressBookBLL();
                        AddressBook attendeesAddressBook = new AddressBook();
                        attendeesAddressBook = bllAddressBook.GetById(lvContactList.DataKeys[row].Value.ToString());
                        // A contact that GetById no longer finds is skipped without any message.
                        if (attendeesAddressBook != null)
                        {
                            // The attendee row copies the contact's name, email and telephone as
                            // they are at this moment, with type AttendeeType1 and NoMCU.
                            bllAttendees.AddAttendee(meetingId, int.Parse(lvContactList.DataKeys[row].Value.ToString()), attendeesAddressBook.Name, attendeesAddressBook.Email, attendeesAddressBook.Telephone, (int)SuperVComponents.Utilities.AttendeeType.AttendeeType1, (int)SuperVComponents.Utilities.MCUType.NoMCU);
                        }
                    }
                }
            }
            // Redirects whether or not anything was added, passing count and flag on unchanged.
            Response.Redirect("Attendees.aspx?count=" + attendeeCount + "&flag=" + flag);
        }

        //选中全部按钮
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int row = 0; row <= lvContactList.Items.Count - 1; row++)
            {
                CheckBox cbxSelect = (CheckBox)lvContactList.Items[row].FindControl("CheckBoxSelectAllItems");
                cbxSelect.Checked = true;
            }
        }

        //清除全部按钮
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int row = 0; row <= lvContactList.Items.Count - 1; row++)
            {
                CheckBox cbxSelect = (CheckBox)lvContactList.Items[row].FindControl("CheckBoxSelectAllItems");
                cbxSelect.Checked = false;
            }
        }

        //取消按钮
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Attendees.aspx?count=" + attendeeCount + "&flag=" + flag);
        }
    }
}
