/*
 * Lets a signed-in user pick people from a department tree, or find them by name, and add them as
 * attendees of the meeting whose ID is held in session. Page_Load reads the session, query string
 * and language on every request, but binds the tree and list only on the first one. After that,
 * the tree, the query button and the name box rebind the ListView through BindData.
 * btnAddContact_Click reads the checked rows by index against DataKeys, adds each one that is not
 * already an attendee, and returns to Attendees.aspx with the same count and flag query values.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using Model;
using SuperVComponents;
using System.Collections;
using System.Web.UI.HtmlControls;

namespace QuariVia.Controls
{
    public partial class SelectAttendeesFromOrganizationStructureControl : System.Web.UI.UserControl
    {
        #region Members
        /// <summary>
        /// Shared by BindTree and the recursive BindChild for every department lookup.
        /// </summary>
        private DepartBLL departBll = new DepartBLL();
        private Depart depart = new Depart();
        #endregion

        #region Properties
        private string language;
        private string userName;
        /// <summary>
        /// meetingId comes from Session["NewMeetingID"]. attendeeCount and flag, declared next,
        /// come from the query string and are passed back unchanged to Attendees.aspx by the OK and
        /// Cancel buttons.
        /// </summary>
        private int meetingId;
        private int attendeeCount;
        private int flag;

        /// <summary>
        /// These public text fields are refilled by ShowText in the current language on every
        /// request.
        /// </summary>
        public string select;
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;
        #endregion

        #region Page_Load Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" may use the control. Any other type, or a missing or
            // blank user name, sends the request to TimeOut.aspx.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // These parses run on every request, so the control requires a numeric NewMeetingID in
            // session and numeric count and flag values in the query string.
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            attendeeCount = int.Parse(Request.QueryString["count"].ToString());
            flag = int.Parse(Request.QueryString["flag"].ToString());
            txtContactName.Focus();
            Utilities.TieButton(Page, this.txtContactName, this.btnQuery);

            ShowText(language);

            // Binding happens only on the first request. On postbacks the tree and list keep their
            // state and are rebound only by the handlers, so ticked checkboxes remain until OK is
            // pressed.
            if (!this.IsPostBack)
            {
                BindTree();
                // Apostrophes are stripped from the typed name. With no tree node selected,
                // SelectedValue is an empty string.
                BindData(txtContactName.Text.Trim().Replace("'", ""), tvDepartment.SelectedValue);
            }

        }

        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            name = ResourceManager.GetString("Name", userlanguage);
            email = ResourceManager.GetString("Email", userlanguage);
            telephone = ResourceManager.GetString("Telephone", userlanguage);

            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForUserList", userlanguage);



            lblHint.Text = ResourceManager.GetString("InviteAttendeeFromAddressbookHint", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnAddContact.Text = ResourceManager.GetString("OK", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnBack.Text = ResourceManager.GetString("Cancel", userlanguage);
            txtContactName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("Name", userlanguage);

        }

        /// <summary>
        /// A non-empty name searches users by name and ignores the department. An empty name lists
        /// the users of departMentId. For example, typing a name while a department is selected
        /// still shows only the name matches.
        /// </summary>
        private void BindData(string userName, string departMentId)
        {
            BLL.UsersBLL usersBll = new UsersBLL();
            if (userName == string.Empty)
            {
                lvContactList.DataSource = usersBll.GetUsersListByDepartId(departMentId);
            }
            else
            {
                lvContactList.DataSource = usersBll.QueryByUserName(userName);
            }
            // Keying rows by ID lets btnAddContact_Click read each row's user ID from DataKeys at
            // the same index it uses for Items.
            lvContactList.DataKeyNames = new string[] { "ID" };

            lvContactList.DataBind();
        }

        /// <summary>
        /// Starts the tree from the departments matching the filter "ID = 0". Each becomes an
        /// expanded root whose subtree BindChild fills.
        /// </summary>
        public void BindTree()
        {
            IList deparList = departBll.GetAll("ID = 0", null);

            foreach (Depart d in deparList)
            {
                TreeNode rootNode = new TreeNode();
                rootNode.Text = d.Name;
                rootNode.Value = d.Id.ToString();
                rootNode.Expanded = true;
                rootNode.ImageUrl = "../Images/file.gif";

                BindChild(d.Id, rootNode);
                tvDepartment.Nodes.Add(rootNode);
            }
        }



        /// <summary>
        /// Adds departID's children as expanded nodes and each child's own children as collapsed
        /// nodes, then recurses from those grandchildren. Expansion therefore alternates by depth:
        /// root expanded, level 1 expanded, level 2 collapsed, level 3 expanded, level 4 collapsed.
        /// Recursion stops wherever GetAll returns no children.
        /// </summary>
        public void BindChild(int departID, TreeNode FatherNode)
        {
            IList ChildList = departBll.GetAll("ParentID =" + departID.ToString() + " ", null);

            foreach (Depart d in ChildList)
            {
                TreeNode ChildNode = new TreeNode();
                ChildNode.Text = d.Name;
                ChildNode.Value = d.Id.ToString();

                ChildNode.Expanded = true;
                ChildNode.ImageUrl = "../Images/dot11.gif";
                FatherNode.ChildNodes.Add(ChildNode);
                IList ChildSList = departBll.GetAll("ParentID =" + d.Id + " ", null);
                foreach (Depart dd in ChildSList)
                {
                    TreeNode ChildSNode = new TreeNode();
                    ChildSNode.Text = dd.Name;
                    ChildSNode.Value = dd.Id.ToString();
                    ChildSNode.Expanded = false;
                    ChildSNode.ImageUrl = "../Images/dot11.gif";
                    BindChild(dd.Id, ChildSNode);
                    ChildNode.ChildNodes.Add(ChildSNode);
                }
            }
        }
        #endregion

        #region Page Events
        /// <summary>
        /// Re-runs the same search, so a typed name still takes precedence over the newly selected
        /// department.
        /// </summary>
        protected void tvDepartment_SelectedNodeChanged(object sender, EventArgs e)
        {
            BindData(txtContactName.Text.Trim().Replace("'", ""), tvDepartment.SelectedValue);
        }

        protected void btnAddContact_Click(object sender, EventArgs e)
        {
            // Items and DataKeys are read at the same index i, which relies on the list having
            // been bound with DataKeyNames in BindData.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox ch;
                ch = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (ch.Checked)
                {
                    AttendeesBLL bll = new AttendeesBLL();
                    // A user already recorded for this meeting with the value 2 is skipped, and
                    // the same 2 is passed to AddAttendee. A user whose GetById returns null is
                    // also skipped without notice.
                    if (!bll.CheckContactIdExist(int.Parse(lvContactList.DataKeys[i].Value.ToString()), meetingId, 2))
                    {
                        UsersBLL u = new UsersBLL();
                        Model.Users m = new Model.Users();
                        m = u.GetById(lvContactList.DataKeys[i].Value.ToString());
                        if (m != null)
                        {
                            bll.AddAttendee(meetingId, int.Parse(lvContactList.DataKeys[i].Value.ToString()), m.UserName, m.UserMail, m.UserTel, 2, 0);
                        }
                    }
                }
            }
            Response.Redirect("Attendees.aspx?count=" + attendeeCount + "&flag=" + flag );
        }

        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Select all and clear all only toggle the checkboxes of the rows currently listed;
            // they do not rebind or save anything.
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox ch;
                ch = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                ch.Checked = true;
            }
        }

        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvContactList.Items.Count - 1; i++)
            {
                CheckBox ch;
                ch = (CheckBox)lvContactList.Items[i].FindControl("CheckBoxSelectAllItems");
                ch.Checked = false;
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Attendees.aspx?count=" + attendeeCount + "&flag=" + flag);
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            BindData(txtContactName.Text.Trim().Replace("'", ""), tvDepartment.SelectedValue);
        }

        #endregion
    }
}
