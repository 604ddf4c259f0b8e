/*
 * Serves a form that creates a user inside a chosen department. On first load it shows the
 * department named by the departId query value and builds the department tree. It also fills the
 * meeting-room and attendee amounts with 1 and 5, which stay disabled until the meeting-permission
 * box is checked. Picking a tree node re-points the department, whose id is carried in the
 * department label's ToolTip. On submit, once every validator passes, it turns the check boxes
 * into numeric flags, hashes the password with MD5 and adds the user through UsersBLL with the
 * department's Depthid, then returns to UserManage.aspx with nodeValuePath.
 */
using System;
using BLL;
using Model;
using SuperVComponents;
using System.Collections;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace QuariVia.Controls
{
    public partial class AddUserControl : System.Web.UI.UserControl
    {
        #region 全局的变量
        //当前语系
        private string language;
        //当前登录用户名
        private string userName;
        /// <summary>
        /// Taken from the query string on each load and handed back to UserManage.aspx on submit or
        /// cancel.
        /// </summary>
        private string nodeValuePath;
        /// <summary>
        /// A single DepartBLL per control instance, shared by LoadDepartment, the tree builders and
        /// btnSubmit_Click.
        /// </summary>
        DepartBLL departBll = new DepartBLL();
        Depart depart = new Depart();
        private int departId;//组织Id
        public string select;//选择
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;
        #endregion
        #region 载入事件
        /// <summary>
        /// 载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //验证是否登录
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                // Only a logged-in session whose UserType is "0" may stay; anyone else is sent to
                // the login page.
                Response.Redirect("~/Login.aspx");
            }
            //获得当前语系
            language = Utilities.InitLanguage();
            //给userName变量赋值
            userName = Session["UserName"].ToString();
            // departId must be in the query string and numeric on every request, postbacks
            // included, or this parse throws.
            departId = int.Parse(Request.QueryString["departId"].ToString());
            nodeValuePath = Request.QueryString["nodeValuePath"];
            //初始化页面
            ShowText(language);
            txtName.Focus();
            Utilities.TieButton(this.Page, this.txtName, btnSubmit);
            // Department lookup, tree binding and the amount defaults run only on first load.
            // Later postbacks keep them through view state, so amounts the user edits are not
            // reset to 1 and 5.
            if (!Page.IsPostBack)
            {
                //加载上级组织
                LoadDepartment(departId.ToString());
                BindTree();
                //设默认值
                txtAmountOfMeetingrooms.Text = "1";
                txtAmountOfAttendee.Text = "5";
                // Both amount boxes stay disabled until chkAddMeetingPermissions_CheckedChanged
                // enables them.
                txtAmountOfMeetingrooms.Enabled = false;
                txtAmountOfAttendee.Enabled = false;
            }
            // On every request, each password box's current text is re-emitted as its value
            // attribute, so the entered passwords appear again after a postback such as the one
            // from the permission check box.
            txtUserPwd.Attributes.Add("value", txtUserPwd.Text.Trim());
            txtRePwd.Attributes.Add("value", txtRePwd.Text.Trim());
        }

        /// <summary>
        /// Sets every caption, option text, link text, button text and validator message from
        /// ResourceManager in the given language on each request.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            lblUserManage.Text = ResourceManager.GetString("UserManage", userlanguage);
            lblNewUser.Text = ResourceManager.GetString("NewUser", userlanguage);
            lblName.Text = ResourceManager.GetString("Username", userlanguage);
            lblTrueName.Text = ResourceManager.GetString("TrueName", userlanguage);
            lblUserPwd.Text = ResourceManager.GetString("Password", userlanguage);
            lblRePwd.Text = ResourceManager.GetString("ConfirmPassword", userlanguage);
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
            rfvUserPwd.ErrorMessage = ResourceManager.GetString("NullUserPwd", userlanguage);
            rfvRePwd.ErrorMessage = ResourceManager.GetString("NullReUserPwd", userlanguage);
            cpvPwd.ErrorMessage = ResourceManager.GetString("ErrOldNew", userlanguage);
            rfvAmountOfMeetingrooms.ErrorMessage = ResourceManager.GetString("NullAmountOfMeetingrooms", userlanguage);
            rfvAmountOfAttendee.ErrorMessage = ResourceManager.GetString("NullAmountOfAttendee", userlanguage);
        }

        /// <summary>
        /// 加载上级部门树
        /// </summary>
        /// <param name="parentId"></param>
        private void LoadDepartment(string parentId)
        {
            int departid;
            // An empty value or "-1" selects department 0, the same id BindTree uses for its root.
            // Anything else must parse as an integer or this throws.
            if (parentId == "" || parentId == "-1")
            {
                departid = 0; //顶层节点
            }
            else
            {
                departid = int.Parse(parentId);
            }
            // The id kept in ToolTip is what btnSubmit_Click parses as the user's department and
            // also uses to look up that department's Depthid.
            lblDepartmentData.Text = departBll.GetById(departid.ToString()).Name;
            lblDepartmentData.ToolTip = departBll.GetById(departid.ToString()).Id.ToString();
        }
        #endregion
        #region 部门树
        /// <summary>
        /// 绑定部门树
        /// </summary>
        public void BindTree()
        {
            // Departments with ID 0 become expanded top nodes that get their subtree from
            // BindChild. This runs only on first load, since the TreeView restores its nodes on
            // postback.
            IList iNodes = departBll.GetAll("ID = 0", null);
            TreeNode newRoot;
            foreach (Model.Depart node in iNodes)
            {
                newRoot = new TreeNode();
                newRoot.Text = node.Name;
                newRoot.Value = node.Id.ToString();
                newRoot.Expanded = true;
                newRoot.ImageUrl = "../Images/file.gif";
                BindChild(node.Id, newRoot);
                tvDepartment.Nodes.Add(newRoot);
            }
        }

        /// <summary>
        /// Each call adds departID's children expanded and their children collapsed, then recurses
        /// from those grandchildren, so expanded and collapsed levels alternate. One GetAll query
        /// runs per node.
        /// </summary>
        public void BindChild(int departID, TreeNode FatherNode)
        {
            IList iNodes = departBll.GetAll("ParentID =" + departID.ToString() + " ", null); 
            TreeNode newRoot;
            IList iNodes1;
            TreeNode newRoot1;
            foreach (Model.Depart node in iNodes)
            {
                newRoot = new TreeNode();
                newRoot.Text = node.Name;
                newRoot.Value = node.Id.ToString();
                newRoot.Expanded = true;
                newRoot.ImageUrl = "../Images/dot11.gif";
                FatherNode.ChildNodes.Add(newRoot);
                iNodes1 = departBll.GetAll("ParentID =" + node.Id + " ", null); 
                foreach (Model.Depart node1 in iNodes1)
                {
                    newRoot1 = new TreeNode();
                    newRoot1.Text = node1.Name;
                    newRoot1.Value = node1.Id.ToString();
                    newRoot1.Expanded = false;
                    newRoot1.ImageUrl = "../Images/dot11.gif";
                    BindChild(node1.Id, newRoot1);
                    newRoot.ChildNodes.Add(newRoot1);

                }
                
            }
        }
        #endregion
        #region 提交和取消按钮事件
        /// <summary>
        /// 提交按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Any failed validator, built-in or custom, stops the submit so its message is shown.
            if (!Page.IsValid)
            {
                return;
            }
           
            string Userpwd;
            int Permissions;
            int visibleOthers;//是否允许查看所有的
            int ChkPwdEffective;
            // A checked meeting box gives Permissions 1 and ChkPwdEffective 1, and a clear one
            // gives 2 and 0. The address-book box maps separately to visibleOthers 1 or 0.
            if (chkAddMeetingPermissions.Checked)
            {
                Permissions = 1;
                ChkPwdEffective = 1;
            }
            else
            {
                Permissions = 2;
                ChkPwdEffective = 0;
            }
            if (chkUseOrganizationAddressBook.Checked)
            {
                visibleOthers = 1;
            }
            else
                visibleOthers = 0;
            // FormsAuthentication.HashPasswordForStoringInConfigFile with "MD5" returns the digest
            // as a hex string. That string, cut to its first 32 characters, is what AddUser
            // receives.
            Userpwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtUserPwd.Text.ToString(), "MD5");
            Userpwd = Userpwd.Substring(0, 32);
            // Every AddUser argument is computed inside the try. A non-numeric ToolTip or amount
            // box, or any exception from the Depthid lookup or AddUser itself, therefore ends in
            // the AddFail hint rather than an error page.
            try
            {
                UsersBLL usersBll = new UsersBLL();
                // Login name and true name are trimmed and lose apostrophes and all spaces.
                // Address, telephone and mobile lose only apostrophes, and the email is only
                // trimmed.
                usersBll.AddUser(txtName.Text.Trim().Replace("'", "").Replace(" ", "").ToString(),
                    txtTrueName.Text.Trim().Replace("'", "").Replace(" ", "").ToString(),
                        Userpwd,
                        int.Parse(lblDepartmentData.ToolTip), txtEmail.Text.Trim().ToString(),
                        txtAddress.Text.Trim().Replace("'", "").ToString(),
                        txtTelephone.Text.Trim().Replace("'", "").ToString(),
                        txtMobile.Text.Trim().Replace("'", "").ToString(),
                        Permissions,
                         departBll.GetById(lblDepartmentData.ToolTip).Depthid,
                        ChkPwdEffective, visibleOthers, int.Parse(txtAmountOfAttendee.Text.ToString()), int.Parse(txtAmountOfMeetingrooms.Text.ToString()));
            }
            catch
            {
                lblHint.Text = ResourceManager.GetString("AddFail", language);
                txtName.Focus();
                return;
            }
            
            // Reached only after the user was added; nodeValuePath is returned unchanged.
            Response.Redirect("~/Users/UserManage.aspx?nodeValuePath=" + nodeValuePath);
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving, with the same nodeValuePath hand-back as a successful submit.
            Response.Redirect("~/Users/UserManage.aspx?nodeValuePath=" + nodeValuePath);
        }
        
        #endregion
        #region 树节点选择事件
        protected void tvDepartment_SelectedNodeChanged(object sender, EventArgs e)
        {
            // SelectedValue is the department id placed in the node's Value, so selecting a node
            // moves the department label and its ToolTip.
            LoadDepartment(tvDepartment.SelectedValue);
        } 
        #endregion
        #region 验证用户ID
        /// <summary>
        /// Four checks run in turn: byte length, forbidden characters, all digits, then already
        /// taken. Each failure overwrites cvName.ErrorMessage, so when several fail the last
        /// failing check's message is shown. Example: an existing name "12345" fails both the digit
        /// and duplicate checks and shows UserIDSame.
        /// </summary>
        protected void cvName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string s1;
            string forbidString = @"\\";
            string reg = "^\\d*$";//纯数字
            UsersBLL UserBll = new UsersBLL();
            s1 = this.txtName.Text.Trim();
            s1 = s1.Replace(" ", "");
            s1 = InputHandling.ToDBC(s1); //全角转半角
            // Length is measured after spaces are removed and full-width characters converted,
            // against a limit of 28 by GetByteLength: 28 passes and 29 fails.
            if (InputHandling.GetByteLength(s1) > 28)
            {
                args.IsValid = false;
                cvName.ErrorMessage = ResourceManager.GetString("UserIDBeyond", language);
            }
            // The character checks run on the trimmed text as entered, before any width
            // conversion.
            if (this.txtName.Text.Trim().ToString().IndexOf(@"\") >= 0 || this.txtName.Text.Trim().ToString().IndexOf(@"/") >= 0 ||
                this.txtName.Text.Trim().ToString().IndexOf(@":") >= 0 || this.txtName.Text.Trim().ToString().IndexOf(@"*") >= 0 ||
                this.txtName.Text.Trim().ToString().IndexOf(@"?") >= 0 || this.txtName.Text.Trim().ToString().IndexOf("\"") >= 0 ||
                this.txtName.Text.Trim().ToString().IndexOf(@"<") >= 0 || this.txtName.Text.Trim().ToString().IndexOf(@">") >= 0 ||
                this.txtName.Text.Trim().ToString().IndexOf(@"|") >= 0 || this.txtName.Text.Trim().ToString().IndexOf(@"#") >= 0 ||
                this.txtName.Text.Trim().ToString().IndexOf(@"&") >= 0 || this.txtName.Text.Trim().ToString().IndexOf(@"%") >= 0)
            {
                args.IsValid = false;
                cvName.ErrorMessage = ResourceManager.GetString("MsForbidUser", language) + forbidString + "  / : * ? \" < > | # % &";
            }
            // The pattern matches a name made only of digits, so "12345" fails while "a12345"
            // passes.
            if (System.Text.RegularExpressions.Regex.IsMatch(this.txtName.Text.Trim(), reg))
            {
                args.IsValid = false;
                cvName.ErrorMessage = ResourceManager.GetString("ErrUserID", language);
            }
            // The duplicate lookup gets the box text as typed, with no trimming.
            if (!UserBll.CheckUserNameForAdd(this.txtName.Text.ToString()))
            {
                args.IsValid = false;
                cvName.ErrorMessage = ResourceManager.GetString("UserIDSame", language);
            }
        }
        #endregion
        #region 验证用户姓名
         /// <summary>
         /// Rejects the true name when UsersBLL.CheckUserNameForAdd returns false for it, the same
         /// call cvName_ServerValidate uses for the login name.
         /// </summary>
         protected void cvTrueName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            UsersBLL userBLL = new UsersBLL();
            if (!userBLL.CheckUserNameForAdd(this.txtTrueName.Text.ToString()))
            {
                args.IsValid = false;
                cvTrueName.ErrorMessage = ResourceManager.GetString("UserAliasSame", language);
            }
        }
        #endregion
        #region 验证用户Email
        /// <summary>
        /// The email is trimmed and stripped of apostrophes before CheckUserEmailForAdd; a false
        /// result fails validation with UserMailSame.
        /// </summary>
        protected void cvEmail_ServerValidate(object source, ServerValidateEventArgs args)
        {
            UsersBLL userBLL = new UsersBLL();
            if (!userBLL.CheckUserEmailForAdd(txtEmail.Text.Trim().Replace("'", "").ToString()))
            {
                args.IsValid = false;
                cvEmail.ErrorMessage = ResourceManager.GetString("UserMailSame", language);
            }
        }
        #endregion

        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {

        }
        /// <summary>
        /// Keeps the two amount boxes enabled only while the meeting-permission box is checked;
        /// btnSubmit_Click still parses and sends their values either way.
        /// </summary>
        protected void chkAddMeetingPermissions_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAddMeetingPermissions.Checked)
            {
                txtAmountOfMeetingrooms.Enabled = true;
                txtAmountOfAttendee.Enabled = true;
            }
            else
            {
                txtAmountOfMeetingrooms.Enabled = false;
                txtAmountOfAttendee.Enabled = false;
            }
        }
}
}
