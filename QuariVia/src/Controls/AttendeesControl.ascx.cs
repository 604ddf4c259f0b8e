/*
 * Manages the attendee list of the meeting whose id is in Session["NewMeetingID"], shown inside a
 * frame of a parent meeting page. The list view is bound from AttendeesBLL on first load and
 * rebound after each add or delete. Row handlers read the checkbox in each item together with the
 * matching DataKeys entry, which holds the attendee ID. Invite and cancel both end in
 * ShutModalPopup, which uses the query-string flag to click the close button of the parent page.
 * The count and flag values are passed on unchanged to the address-book and organisation pickers.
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
using SuperVComponents;
using Model;

namespace QuariVia.Controls
{
    public partial class AttendeesControl : System.Web.UI.UserControl
    {
        string language, userName;
        /// <summary>
        /// meetingId, attendeeCount and flag are parsed again on every request in Page_Load, so
        /// each handler sees the values of the current request.
        /// </summary>
        int meetingId, attendeeCount, flag;
        public string select, name, email, telephone, noDataReturnedHint;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Session["NewMeetingID"] is set by the page that creates the meeting, such as
            // CheckAttendeesCountControl. The page needs it and numeric count and flag query
            // values, or parsing throws before anything is shown.
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            attendeeCount = int.Parse(Request.QueryString["count"].ToString());
            flag = int.Parse(Request.QueryString["flag"].ToString());
            ShowText(language);
            UsersBLL usersBLL =new UsersBLL();
            // Visibility follows CheckUserEnabledUseStructure for the current user and is
            // recomputed on each request.
            this.btnInviteFromOrg.Visible = usersBLL.CheckUserEnabledUseStructure(userName);
            Utilities.TieButton(this.Page, txtName, btnAddAttendee);
            Utilities.TieButton(this.Page, txtEmail, btnAddAttendee);
            Utilities.TieButton(this.Page, txtTelephone, btnAddAttendee);
            // Binding only on the first load keeps the checkbox states posted back by the user.
            // Handlers that change data call BindData themselves.
            if (!IsPostBack)
            {
                BindData(meetingId);
            }
        }
        /// <summary>
        /// 显示界面文字
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            this.select = ResourceManager.GetString("Select", userlanguage);
            this.name = ResourceManager.GetString("Name", userlanguage);
            this.email = ResourceManager.GetString("Email", userlanguage);
            this.telephone = ResourceManager.GetString("Telephone", userlanguage);
            this.noDataReturnedHint = ResourceManager.GetString("NoSelectedAttendees", userlanguage);
            this.lblInvitedAttendees.Text = ResourceManager.GetString("SelectedAttendees", userlanguage);
            this.lblNewAttendee.Text = ResourceManager.GetString("NewAttendee", userlanguage);
            this.lblName.Text = ResourceManager.GetString("Name", userlanguage);
            this.lblEmail.Text = ResourceManager.GetString("Email", userlanguage);
            this.lblTelephone.Text = ResourceManager.GetString("Telephone", userlanguage);
            this.btnAddAttendee.Text = ResourceManager.GetString("NewAttendee", userlanguage);
            this.btnInviteFromAddressBook.Text = ResourceManager.GetString("InviteFromAddressBook", userlanguage);
            this.btnInviteFromOrg.Text = ResourceManager.GetString("InviteFromOrg", userlanguage);
            this.btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            this.btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            this.btnSubmit.Text = ResourceManager.GetString("Invite", userlanguage);
            this.btnDelete.Text = ResourceManager.GetString("Delete", userlanguage);
            this.btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            this.chkAddToAddressbook.Text = ResourceManager.GetString("AddToAddressbook", userlanguage);
            this.rfvName.ErrorMessage = ResourceManager.GetString("NullContactMsg", userlanguage);
            this.rfvEmail.ErrorMessage = ResourceManager.GetString("NullEmail", userlanguage);
            this.revEmail.ErrorMessage = ResourceManager.GetString("ErrEmail", userlanguage);
        }

        /// <summary>
        /// Only the EditDetail command acts, transferring server-side to UpdateContact.aspx with
        /// the command argument as contactId. Other commands are ignored.
        /// </summary>
        protected void ShowDetail_Command(Object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "EditDetail":
                    this.Server.Transfer("UpdateContact.aspx?contactId=" + e.CommandArgument.ToString());
                    break;
                default: break;
            }
        }
        private void BindData(int meetingId)
        {
            AttendeesBLL attendeesBLL = new AttendeesBLL();
            lvAttendees.DataSource = attendeesBLL.GetByMeetingId(meetingId);
            // DataKeyNames must be "ID" because every handler reads DataKeys[i] as the attendee ID
            // of the item at the same index i.
            lvAttendees.DataKeyNames = new string[] { "ID" };
            lvAttendees.DataBind();
        }
        protected void btnInviteFromAddressBook_Click(object sender, EventArgs e)
        {
            Response.Redirect("SelectAttendeesFromAddressbook.aspx?count=" + attendeeCount + "&flag=" + flag);
        }
        protected void btnInviteFromOrg_Click(object sender, EventArgs e)
        {
            Response.Redirect("SelectAttendeesFromOrg.aspx?count=" + attendeeCount + "&flag=" + flag);
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Each checked row is invited unless it refers to a contact for which CheckIfInvited
            // returns true for this meeting. A Contactid of 0 is always invited because the check
            // is skipped. Unchecked rows are left as they are, and the popup is closed afterwards
            // without rebinding.
            for (int i = 0; i <= lvAttendees.Items.Count - 1; i++)
            {
                //从ListView的item项中获取checkbox控件
                CheckBox ckb = (CheckBox)lvAttendees.Items[i].FindControl("CheckBoxSelectAllItems");

                //如果checkbox为选中状态
                if (ckb.Checked == true)
                {
                    AttendeesBLL attendeesBLL = new AttendeesBLL();
                    // The attendee record is loaded again by its ID only to read its Contactid.
                    int contactId = attendeesBLL.GetById(lvAttendees.DataKeys[i].Value.ToString()).Contactid;
                    if (contactId == 0 || !attendeesBLL.CheckIfInvited(contactId, meetingId))
                    {
                        attendeesBLL.InviteAttendee(int.Parse(lvAttendees.DataKeys[i].Value.ToString()));
                    }
                }
            }
            ShutModalPopup(flag);
        }
        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Select all and clear all only change the checkboxes on the server side. Nothing is
            // saved until Invite or Delete is pressed.
            for (int i = 0; i <= lvAttendees.Items.Count - 1; i++)
            {
                //从ListView的item项中获取checkbox控件
                CheckBox ckb = (CheckBox)lvAttendees.Items[i].FindControl("CheckBoxSelectAllItems");
                ckb.Checked = true;
            }
        }
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvAttendees.Items.Count - 1; i++)
            {
                //从ListView的item项中获取checkbox控件
                CheckBox ckb = (CheckBox)lvAttendees.Items[i].FindControl("CheckBoxSelectAllItems");
                ckb.Checked = false;
            }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Checked rows are deleted one by one through ExecuteSQLDeleteAttendee. The list is
            // then rebound so the deleted rows disappear and the remaining checkboxes reset.
            for (int i = 0; i <= lvAttendees.Items.Count - 1; i++)
            {
                //从ListView的item项中获取checkbox控件
                CheckBox ckb = (CheckBox)lvAttendees.Items[i].FindControl("CheckBoxSelectAllItems");

                //如果checkbox为选中状态
                if (ckb.Checked == true)
                {
                    AttendeesBLL attendeesBLL = new AttendeesBLL();
                    attendeesBLL.ExecuteSQLDeleteAttendee(int.Parse(lvAttendees.DataKeys[i].Value.ToString()));
                }
            }
            BindData(meetingId);
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ShutModalPopup(flag);
        }
        protected void btnAddAttendee_Click(object sender, EventArgs e)
        {
            try
            {
                // When the box is ticked, the contact goes into the user's address book first,
                // with the other address book fields passed as empty strings. The attendee is then
                // added to this meeting either way.
                if (chkAddToAddressbook.Checked)
                {
                    AddressBookBLL addressBookBLL = new AddressBookBLL();
                    addressBookBLL.AddContact(txtName.Text.Trim(), txtEmail.Text.Trim(), string.Empty, string.Empty, txtTelephone.Text.Trim(), string.Empty, string.Empty, string.Empty, userName);
                }
                AttendeesBLL attendeesBLL = new AttendeesBLL();
                attendeesBLL.AddAttendeeInterim(meetingId, txtName.Text.Trim(), txtEmail.Text.Trim(), txtTelephone.Text.Trim());
                this.BindData(meetingId);
            }
            catch
            {
                // Any exception from either BLL call shows the AddFail hint and returns. If the
                // address book add succeeded and the attendee add failed, the contact stays in the
                // address book.
                lblHint.Text = ResourceManager.GetString("AddFail", language);
                txtName.Focus();
                return;
            }
            finally
            {
                // The finally block runs on both success and failure, so the three text boxes are
                // always emptied, even after the catch returns.
                txtName.Text = string.Empty;
                txtEmail.Text = string.Empty;
                txtTelephone.Text = string.Empty;
            }
        }
        /// <summary>
        /// Flags 1 to 4 pick the parent page control whose ibtShut button is clicked by script. Any
        /// other flag registers no script, so the popup stays open. The script is registered
        /// against UpdatePanel1 so it also runs after a partial postback.
        /// </summary>
        protected void ShutModalPopup(int flag)
        {
            if (flag == 1)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingAddControl1_ibtShut').click();", true);
            }
            else if (flag == 2)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingUpdateControl1_ibtShut').click();", true);
            }
            else if (flag == 3)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingTemplateControl1_ibtShut').click();", true);
            }
            else if (flag == 4)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingNoticeControl1_ibtShut').click();", true);
            }
        }
    }
}
