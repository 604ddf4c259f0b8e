/*
 * Lets an administrator (session UserType 0) edit one user account; the user id and a
 * nodeValuePath come from the query string. On the first request the department tree is built and
 * the form is filled from the stored user. The chosen department is kept in lblDepartmentData,
 * with its name in Text and its id in ToolTip; LoadDepartment sets it from the stored user or a
 * tree selection, and submit reads it back. Submit runs the validators, including the server
 * checks for alias and email, maps the checkboxes to integer flags and saves. Success and cancel
 * both return to user management with the same nodeValuePath.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;
using Model;

namespace QuariVia.Controls
{
    public partial class UpdateUserControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shared by the tree binding, LoadDepartment and submit for all department lookups.
        /// </summary>
        BLL.DepartBLL departBll = new BLL.DepartBLL();
        Model.Depart depart = new Model.Depart();
        string language;
        string userName;
        string nodeValuePath;
        /// <summary>
        /// Parsed from the query string on every request, so each postback edits the same user.
        /// </summary>
        int userId;

        //JavaScript
        public string select;
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only UserType 0 may use this form; Response.Redirect ends the request for anyone
            // else.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0"))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            userId = int.Parse(Request.QueryString["userId"].ToString());            
            nodeValuePath = Request.QueryString["nodeValuePath"];
            ShowText(language);
            // The login name is shown but locked; its text still goes into the update and into
            // both server validators as the user key.
            txtName.Enabled = false;
            txtTrueName.Focus();
            Utilities.TieButton(Page, txtTrueName, btnSubmit);

            if (!Page.IsPostBack)
            {
                // Nothing is selected in the freshly built tree, so SelectedValue is empty and
                // LoadDepartment shows department 0 until LoadData replaces it with the user's own
                // department.
                BindTree();
                LoadDepartment(tvDepartment.SelectedValue);
                LoadData(userId);
            }
        }

        private void ShowText(string userlanguage)
        {
            lblUserManage.Text = ResourceManager.GetString("UserManage", userlanguage);
            lblUpdateUser.Text = ResourceManager.GetString("UpdateUser", userlanguage);
            lblName.Text = ResourceManager.GetString("Username", userlanguage);
            lblTrueName.Text = ResourceManager.GetString("TrueName", userlanguage);
            lblEmail.Text = ResourceManager.GetString("Email", userlanguage);
            lblTelephone.Text = ResourceManager.GetString("Telephone", userlanguage);
            lblMobile.Text = ResourceManager.GetString("Mobile", userlanguage);
            lblAddress.Text = ResourceManager.GetString("Address", userlanguage);
            lblDepartment.Text = ResourceManager.GetString("BelongsOrganization", userlanguage);
            lblPermissions.Text = ResourceManager.GetString("Permissions", userlanguage);
            lblAmountOfAttendee.Text = ResourceManager.GetString("AmountOfAttendee", userlanguage);
            lblAmountOfMeetingrooms.Text = ResourceManager.GetString("AmountOfMeetingrooms", userlanguage);
            chkAddMeetingPermissions.Text = ResourceManager.GetString("ScheduleMeeting", userlanguage);
            chkUseOrganizationAddressBook.Text = ResourceManager.GetString("UseOrganizationAddressBook", userlanguage);
            hlkDepartment.Text = ResourceManager.GetString("SelectBelongsOrganization", userlanguage);
            lblSelectDepartment.Text = ResourceManager.GetString("SelectBelongsOrganization", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
            rfvName.ErrorMessage = ResourceManager.GetString("NullUserIDMsg", userlanguage);
            rfvTrueName.ErrorMessage = ResourceManager.GetString("NullUserNameMsg", userlanguage);
            rfvEmail.ErrorMessage = ResourceManager.GetString("NullEmail", userlanguage);
            revEmail.ErrorMessage = ResourceManager.GetString("ErrEmail", userlanguage);
            rfvAmountOfMeetingrooms.ErrorMessage = ResourceManager.GetString("NullAmountOfMeetingrooms", userlanguage);
            rfvAmountOfAttendee.ErrorMessage = ResourceManager.GetString("NullAmountOfAttendee", userlanguage);
        }

        /// <summary>
        /// Maps an empty value or -1 to department 0 and otherwise parses the id, then writes that
        /// department's name to the label and its id to the ToolTip. Example: -1 loads department
        /// 0, and 7 loads department 7. The ToolTip is what btnSubmit_Click sends as the department
        /// id.
        /// </summary>
        private void LoadDepartment(string parentId)
        {
            int int_parentId;
            if (parentId == "" || parentId == "-1")
            {
                int_parentId = 0;
            }
            else
            {
                int_parentId = int.Parse(parentId);
            }
            lblDepartmentData.Text = departBll.GetById(int_parentId.ToString()).Name;
            lblDepartmentData.ToolTip = departBll.GetById(int_parentId.ToString()).Id.ToString();
        }

        /// <summary>
        /// The quota boxes are enabled only when AddMeetingPermissions is 1, the same rule
        /// chkAddMeetingPermissions_CheckedChanged applies when the box is toggled.
        /// </summary>
        private void LoadData(int userId)
        {
          BLL.UsersBLL _usersBLL = new BLL.UsersBLL();
          Model.Users _users = new Model.Users();
          _users =_usersBLL.GetById(userId.ToString());
     
          this.txtName.Text = _users.UserName;
          this.txtTrueName.Text = _users.TrueName;
          this.txtEmail.Text = _users.UserMail;
          this.txtMobile.Text = _users.Mobile;
          this.txtTelephone.Text = _users.UserTel;
          this.txtAddress.Text = _users.Address;
          this.txtAmountOfAttendee.Text = _users.AmountOfAttendee.ToString();
          this.txtAmountOfMeetingrooms.Text = _users.AmountOfMeetingrooms.ToString();
          if (_users.AddMeetingPermissions == 1)
          {
              chkAddMeetingPermissions.Checked = true;

              txtAmountOfMeetingrooms.Enabled = true;
              txtAmountOfAttendee.Enabled = true;
          }
          else 
          {
              chkAddMeetingPermissions.Checked = false;

              txtAmountOfMeetingrooms.Enabled = false;
              txtAmountOfAttendee.Enabled = false;
          }
          if (_users.UseOrganizationAddressBook == 1)
          {                      
              chkUseOrganizationAddressBook.Checked = true;
          }
          else
          {
              chkUseOrganizationAddressBook.Checked = false;
          }
          // Runs last, so the label shows the user's department rather than the default set in
          // Page_Load.
          LoadDepartment(_users.Departid.ToString());
        }

        /// <summary>
        /// Roots are the departments matched by the filter ID = 0; each one is added expanded, with
        /// its whole subtree from BindChild.
        /// </summary>
        public void BindTree()
        {
            IList departNodes = departBll.GetAll("ID = 0", null);
            TreeNode newTn;

            foreach (Depart depart in departNodes)
            {
                newTn = new TreeNode();
                newTn.Text = depart.Name; //节点的标签内容
                newTn.Value = depart.Id.ToString(); //节点的值
                newTn.Expanded = true; //子节点的是否自动展开
                newTn.ImageUrl = @"../Images/file.gif";
                BindChild(depart.Id, newTn); //调用子节点树绑定方法
                tvDepartment.Nodes.Add(newTn); //添加到根节点上
            }
        }
        /// <summary>
        /// Adds each child of departID under FatherNode, then each grandchild under that child, and
        /// recurses from every grandchild, so all levels are bound. Children are expanded and
        /// grandchildren collapsed, so expansion alternates by level: root and level 1 open, level
        /// 2 closed, level 3 open. Each department visited costs one GetAll query.
        /// </summary>
        public void BindChild(int departID, TreeNode FatherNode)//将数据列表绑定给树型菜单的子结点
        {
            IList childNodes = departBll.GetAll("ParentID =" + departID.ToString() + " ", null);//根据父部门ID获得子节点
            //绑定子结点
            TreeNode newTn;
            foreach (Depart depart in childNodes)
            {

                newTn = new TreeNode();
                newTn.Text = depart.Name;
                newTn.Value = depart.Id.ToString();
                newTn.Expanded = true;
                newTn.ImageUrl = @"../Images/dot11.gif";
                FatherNode.ChildNodes.Add(newTn);
                //绑定孙子结点内容
                IList grandsonNodes = departBll.GetAll("ParentID =" + depart.Id + " ", null);
                foreach (Depart grandDepart in grandsonNodes)
                {
                    TreeNode newTnson;
                    newTnson = new TreeNode();
                    newTnson.Text = grandDepart.Name;
                    newTnson.Value = grandDepart.Id.ToString();
                    newTnson.Expanded = false;

                    newTnson.ImageUrl = @"../Images/dot11.gif";
                    BindChild(grandDepart.Id, newTnson);
                    newTn.ChildNodes.Add(newTnson);
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Page.IsValid reflects the validators already run for this postback, including the
            // server-side alias and email checks; if any fails nothing is saved and their messages
            // show.
            if (!Page.IsValid)
            {
            }
            else
            {
                int permissions;
                int useOrganizationAddressBook;
                int addMeetingPermissions;
                // Schedule permission maps to permissions 1 and flag 1; without it, the values are
                // permissions 2 and flag 0.
                if (this.chkAddMeetingPermissions.Checked == true)
                {
                    permissions = 1;
                    addMeetingPermissions = 1;
                }
                else
                {
                    permissions = 2;
                    addMeetingPermissions = 0;
                }
                if (this.chkUseOrganizationAddressBook.Checked == true)
                {                    
                    useOrganizationAddressBook = 1;
                }
                else
                {                    
                    useOrganizationAddressBook = 0;
                }
                // Any exception here, including int.Parse of a quota box or of the department
                // ToolTip, becomes the UpdateFail hint and keeps the user on the form.
                try
                {
                    BLL.UsersBLL _usersBLL = new BLL.UsersBLL();
                    // Name and true name lose quotes and all spaces, address and phones lose only
                    // quotes, and email is only trimmed; the depth id comes from a fresh lookup of
                    // the department held in the ToolTip.
                    _usersBLL.UpdateUserInfoForAdmin(
                        userId,  
                        txtName.Text.Trim().Replace("'", "").Replace(" ", "").ToString(), 
                        txtTrueName.Text.Trim().Replace("'", "").Replace(" ", "").ToString(), 
                        int.Parse(lblDepartmentData.ToolTip), 
                        txtEmail.Text.Trim().ToString(), 
                        txtAddress.Text.Trim().Replace("'", "").ToString(), 
                        txtTelephone.Text.Trim().Replace("'", "").ToString(), 
                        txtMobile.Text.Trim().Replace("'", "").ToString(), 
                        permissions, 
                        departBll.GetById(lblDepartmentData.ToolTip).Depthid, 
                        addMeetingPermissions,
                        useOrganizationAddressBook,
                        int.Parse(txtAmountOfAttendee.Text.ToString()),
                        int.Parse(txtAmountOfMeetingrooms.Text.ToString())
                    );
                }
                catch
                {
                    lblHint.Text = ResourceManager.GetString("UpdateFail", language);
                    txtName.Focus();
                    return;
                }
                // Reached only after a successful update, because the catch returns before it.
                Response.Redirect("~/Users/UserManage.aspx?nodeValuePath=" + nodeValuePath);
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Users/UserManage.aspx?nodeValuePath=" + nodeValuePath);
        }

        protected void tvDepartment_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Shows the node just picked; its id goes into the ToolTip and is saved only on
            // submit.
            LoadDepartment(tvDepartment.SelectedValue);
        }

        protected void cvTrueName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            BLL.UsersBLL UsersBLL = new BLL.UsersBLL();
            // Marks the page invalid when CheckUserAliasForUpdate returns false for this login
            // name and true name; the message is set only in that case.
            if (!UsersBLL.CheckUserAliasForUpdate(this.txtName.Text.ToString().Replace("'", ""), this.txtTrueName.Text.ToString().Replace("'", "")))
            {
                args.IsValid = false;
                cvTrueName.ErrorMessage = ResourceManager.GetString("UserAliasSame", language);
            }
        }

        protected void cvEmail_ServerValidate(object source, ServerValidateEventArgs args)
        {
            BLL.UsersBLL UsersBLL = new BLL.UsersBLL();
            // Same pattern for the email, which is checked together with the trimmed login name.
            if (!UsersBLL.CheckUserEmailForUpdate(txtName.Text.Trim().Replace("'", "").ToString(), this.txtEmail.Text.Trim().Replace("'", "").ToString()))
            {
                args.IsValid = false;
                cvEmail.ErrorMessage = ResourceManager.GetString("UserMailSame", language);
            }
        }

        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {

        }

        protected void chkAddMeetingPermissions_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on the checkbox postback and keeps the quota boxes enabled only while
            // scheduling is allowed.
            if (this.chkAddMeetingPermissions.Checked == true)
            {
                this.txtAmountOfMeetingrooms.Enabled = true;
                this.txtAmountOfAttendee.Enabled = true;
            }
            else
            {
                this.txtAmountOfMeetingrooms.Enabled = false;
                this.txtAmountOfAttendee.Enabled = false;
            }
        }
    }
}
