/*
 * Lets an admin browse users by department. A department tree, built recursively from DepartBLL on
 * the first request, drives a paged ListView filled from UsersBLL. Every path that reloads the
 * list passes the selected node's value (a depth ID) and the trimmed name filter to BindData,
 * which maps the depth ID back to a department ID. Row checkboxes named CheckBoxSelectAllItems
 * mark users for edit, password change or delete. The edit redirects carry the user's data key and
 * the current node value path, the same query key that SelectedNode reads.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    public class UserListControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;
        public string select;
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;
        public string clickToEdit;
        protected UpdatePanel UpdatePanel1;
        protected Label lblUserManagement;
        protected TextBox txtUserName;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtUserName_TextBoxWatermarkExtender;
        protected Button btnQuery;
        protected Button btnBack;
        protected RequiredFieldValidator rfvUserName;
        protected Label lblHint;
        protected TreeView tvDepartment;
        protected ListView lvUserList;
        protected DataPager Pager;
        protected Button btnAddUser;
        protected Button btnEdit;
        protected Button btnUpdatePwd;
        protected Button btnSelectAll;
        protected Button btnClearAll;
        protected Button btnDelete;
        protected AjaxControlToolkit.ConfirmButtonExtender btnDelete_ConfirmButtonExtender;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only sessions with a non-empty user name and a UserType of "0" or "1" get past this
            // check. Response.Redirect(string) ends the response, so nothing below runs for anyone
            // else.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // Hidden on every request; only btnQuery_Click shows it again, so it is visible just
            // after a query.
            btnBack.Visible = false;
            txtUserName.Focus();
            Utilities.TieButton(Page, txtUserName, btnQuery);
            // Runs on postbacks too, so the button texts and the public caption fields are reset
            // in the current language on each request.
            ShowText(language);

            // TreeView nodes persist in view state, so the tree is built, a node is selected and
            // the first page is bound only on the first request. Later handlers read
            // tvDepartment.SelectedValue instead.
            if (!IsPostBack)
            {
                BindTree();
                SelectedNode();
                // Apostrophes are removed from the name filter here and in every other call to
                // BindData.
                BindData(tvDepartment.SelectedValue, txtUserName.Text.Trim().Replace("'", ""));
            }
        }
        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            name = ResourceManager.GetString("Username", userlanguage);
            email = ResourceManager.GetString("Email", userlanguage);
            telephone = ResourceManager.GetString("Telephone", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForUserList", userlanguage);
            clickToEdit = ResourceManager.GetString("ClickToEditUserInfomation", userlanguage);
            lblUserManagement.Text = ResourceManager.GetString("UserManage", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnAddUser.Text = ResourceManager.GetString("NewUser", userlanguage);
            btnEdit.Text = ResourceManager.GetString("Edit", userlanguage);
            btnUpdatePwd.Text = ResourceManager.GetString("UpdatePwd", userlanguage);
            btnSelectAll.Text = ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnDelete.Text = ResourceManager.GetString("Delete", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            txtUserName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("UserID", userlanguage);
            rfvUserName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
            btnDelete_ConfirmButtonExtender.ConfirmText = ResourceManager.GetString("ConfirmDeleteSelectedUsers", userlanguage);
        }
        /// <summary>
        /// 绑定树
        /// </summary>
        public void BindTree()
        {
            //从数据库中取出根节点信息绑定到tree上
            DepartBLL departbll = new DepartBLL();
            IList list = departbll.GetAll("ID = 0 ", null);  //得到根节点 ID为0的项
            TreeNode root;
            foreach (Model.Depart dep in list)
            {
                //添加根节点
                root = new TreeNode();
                root.Text = dep.Name;
                // Node values are depth IDs, not department IDs. FindNode paths and BindData work
                // with these values, and BindData turns them back into an ID.
                root.Value = dep.Depthid.ToString();
                root.Expanded = true;
                root.ImageUrl = "../Images/file.gif";
                // The whole subtree is attached before the root node is added to the tree.
                BindChild(dep.Id, root);
                tvDepartment.Nodes.Add(root);    //add the root node to the tree
            }
        }
        /// <summary>
        /// 绑定树的子节点
        /// </summary>
        /// <param name="departID">部门ID</param>
        /// <param name="FatherNode">父节点</param>
        public void BindChild(int departID, TreeNode FatherNode)//递归取出子节点    
        {
            DepartBLL departbll = new DepartBLL();
            //从数据库中取出根节点的子节点信息绑定到tree上
            IList list = departbll.GetAll("ParentID =" + departID.ToString() + " ", null);  //得到id=departID 的子节点

            TreeNode root;
            // Each call builds two levels: every direct child of departID becomes an expanded
            // node, and each of its children becomes a collapsed node. Recursion then restarts
            // from those grandchildren, so expanded and collapsed levels alternate. For example, a
            // chain A→B→C→D gives B expanded, C collapsed and D expanded.
            foreach (Model.Depart dep in list)
            {
                root = new TreeNode(); //每次foreach循环的时候都要重新new出上节点来，否则会出错     
                root.Text = dep.Name;
                root.Value = dep.Depthid.ToString();
                root.Expanded = true;
                root.ImageUrl = "../Images/dot11.gif";
                FatherNode.ChildNodes.Add(root);
                // One GetAll query runs per child node, plus one per recursive call, so the number
                // of queries grows with the number of departments.
                IList list2 = departbll.GetAll("ParentID =" + dep.Id + " ", null);
                foreach (Model.Depart dep2 in list2)
                {
                    TreeNode root2 = new TreeNode();
                    root2.Text = dep2.Name;
                    root2.Value = dep2.Depthid.ToString();
                    root2.Expanded = false;
                    root2.ImageUrl = "../Images/dot11.gif";
                    BindChild(dep2.Id, root2);
                    root.ChildNodes.Add(root2);
                }
            }
        }
        private void SelectedNode()
        {
            // nodeValuePath is the same key that the edit, add and password redirects below
            // append. When it is absent or empty, the path "000" is looked up instead.
            string nodeId = Request.QueryString["nodeValuePath"];
            if (string.IsNullOrEmpty(nodeId))
            {
                nodeId = "000";
            }
            TreeNode selectedNode = tvDepartment.FindNode(nodeId);
            selectedNode.Selected = true;
            TreeNode childNode = selectedNode;
            // Walks up from the selected node to the first root, expanding each ancestor so the
            // selection shows even inside collapsed levels. If the root itself is selected, the
            // loop does not run.
            while (childNode != tvDepartment.Nodes[0])
            {
                childNode = childNode.Parent;
                //父节点也要展开起来
                childNode.Expand();
            }
        }

        protected void ShowDetail_Command(object sender, CommandEventArgs e)
        {
            string command = e.CommandName.ToString();

            // Only the EditDetail command acts; any other command name falls through and does
            // nothing.
            switch (command)
            {
                case "EditDetail":
                    // CommandArgument is used as the userId for UpdateUser.aspx.
                    Response.Redirect("UpdateUser.aspx?userId=" + e.CommandArgument.ToString() + "&nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
                    break;
            }
        }

        /// <summary>
        /// Resolves the department ID from the depth ID, then binds the list. The data source is
        /// set in code, so every page change, query, delete, back action or node change calls this
        /// again to refill the ListView.
        /// </summary>
        private void BindData(string depthId, string userName)
        {
            int departId;  //获得部门ID
            DepartBLL department = new DepartBLL();
            departId = department.GetByDepthId(depthId).Id;

            UsersBLL bll = new UsersBLL();
            lvUserList.DataSource = bll.GetUsersList(departId, depthId, userName);
            // With ID as the key, DataKeys[i].Value holds row i's ID, which the edit, password and
            // delete handlers pass on.
            lvUserList.DataKeyNames = new string[]{"ID"};
            lvUserList.DataBind();
        }

        protected void lvUserList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // The databind argument is false because BindData below rebinds with the new start row
            // and page size.
            this.Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            BindData(tvDepartment.SelectedValue, txtUserName.Text.Trim().Replace("'", ""));        
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // A new query starts again at row 0 while keeping the current page size.
            this.Pager.SetPageProperties(0, this.Pager.MaximumRows, false);
            BindData(tvDepartment.SelectedValue, txtUserName.Text.Trim().Replace("'", ""));
            btnBack.Visible = true;
            lblHint.Text = "";
        }

        protected void btnAddUser_Click(object sender, EventArgs e)
        {
            int departId;  //获得部门ID
            DepartBLL department = new DepartBLL();
            // The department ID is looked up before SelectedValue is tested; the else branch sends
            // departId=0 rather than this lookup.
            departId = department.GetByDepthId(tvDepartment.SelectedValue).Id;
            if (tvDepartment.SelectedValue != string.Empty && tvDepartment.SelectedValue != null)
            {
                Response.Redirect("~/Users/AddUser.aspx?departId=" + departId + "&nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
            }
            else 
            {
                Response.Redirect("~/Users/AddUser.aspx?departId=0" + "&nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
            }
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            // Counts the checked rows on the current page. Only exactly one checked row leads to a
            // redirect; none or several both show the same EditUserOneHint text.
            int selectTiems = 0;
            for (int i = 0; i <= lvUserList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvUserList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (chk.Checked == true)
                {
                    selectTiems = selectTiems + 1;
                }
            }
            if (selectTiems == 0)
            {
                lblHint.Text = ResourceManager.GetString("EditUserOneHint", language);
            } 
            else if (selectTiems > 1)
            {
                lblHint.Text = ResourceManager.GetString("EditUserOneHint", language);
            }
            else if (selectTiems == 1)
            {
                for (int i = 0; i <= lvUserList.Items.Count - 1; i++)
                {
                    CheckBox chk = (CheckBox)lvUserList.Items[i].FindControl("CheckBoxSelectAllItems");
                    if (chk.Checked == true)
                    {
                        // Redirect ends the response, so the loop stops at the single checked row.
                        Response.Redirect("UpdateUser.aspx?userId=" + lvUserList.DataKeys[i].Value.ToString() + "&nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
                    }
                }
            }
        }

        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Items holds only the rows of the bound page, so this and btnClearAll_Click affect
            // only the current page.
            for (int i = 0; i <= lvUserList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvUserList.Items[i].FindControl("CheckBoxSelectAllItems");
                chk.Checked = true;
            }
            lblHint.Text = string.Empty; 
        }
 
        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvUserList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvUserList.Items[i].FindControl("CheckBoxSelectAllItems");   
                chk.Checked = false;
            }
            lblHint.Text = string.Empty; 
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            int selectTiems = 0;
            // Each checked user is deleted as soon as the loop reaches it, using the ID in
            // DataKeys at the same index. For example, with rows 0 and 2 checked, two DeleteUser
            // calls run and the list is then rebound once.
            for (int i = 0; i <= lvUserList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvUserList.Items[i].FindControl("CheckBoxSelectAllItems");   
                if (chk.Checked == true)
                {
                    UsersBLL user = new UsersBLL();
                    user.DeleteUser(int.Parse(lvUserList.DataKeys[i].Value.ToString()));
                    selectTiems = selectTiems + 1;
                }             
            }
            // When nothing is checked, no rebinding happens and only the hint is shown.
            if (selectTiems == 0)
            {
                lblHint.Text = ResourceManager.GetString("DeleteUserOneHint", language);
            }
            else
            {
                this.BindData(tvDepartment.SelectedValue, txtUserName.Text.Trim().Replace("'", ""));
                lblHint.Text = string.Empty;
            }
        }
        
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clears the name filter and rebinds for the selected node; the pager position stays
            // where it was.
            txtUserName.Text = string.Empty;
            BindData(tvDepartment.SelectedValue, txtUserName.Text.Trim().Replace("'", ""));
        }

        protected void tvDepartment_SelectedNodeChanged(object sender, EventArgs e)
        {
            // A newly selected department starts again at row 0 while keeping the page size.
            this.Pager.SetPageProperties(0, this.Pager.MaximumRows, false);
            BindData(tvDepartment.SelectedValue, txtUserName.Text.Trim().Replace("'", ""));
        }

        protected void btnUpdatePwd_Click(object sender, EventArgs e)
        {            
            // Applies the same one-row rule as btnEdit_Click but redirects to UpdateUserPwd.aspx.
            int selectTiems = 0;
            for (int i = 0; i <= lvUserList.Items.Count - 1; i++)
            {
                CheckBox chk = (CheckBox)lvUserList.Items[i].FindControl("CheckBoxSelectAllItems");
                if (chk.Checked == true)
                {
                    selectTiems = selectTiems + 1;
                }
            }
            if (selectTiems == 0)
            {
                lblHint.Text = ResourceManager.GetString("EditUserOneHint", language);
            }
            else if (selectTiems > 1)
            {
                lblHint.Text = ResourceManager.GetString("EditUserOneHint", language);
            }
            else if (selectTiems == 1)
            {
                for (int i = 0; i <= lvUserList.Items.Count - 1; i++)
                {
                    CheckBox chk = (CheckBox)lvUserList.Items[i].FindControl("CheckBoxSelectAllItems");
                    if (chk.Checked == true)
                    {
                        Response.Redirect("UpdateUserPwd.aspx?userId=" + lvUserList.DataKeys[i].Value.ToString() + "&nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
                    }
                }
            }
        }

    }
}
