/*
 * Serves a form that creates a department under a chosen parent department. On first load it shows
 * the parent named by the parentId query value and builds a tree of all departments. Picking a
 * tree node replaces that parent, and the parent's id travels between postbacks in the parent
 * label's ToolTip. On submit, once the name and notes validators pass, it builds the new
 * department's code from the parent's Depthid and the current highest code. It then adds the
 * department through DepartBLL and returns to DepartmentManage.aspx with the incoming
 * nodeValuePath.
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
    public partial class AddDepartmentControl : System.Web.UI.UserControl
    {
        #region 全局的变量
        //当前语系
        private string language;
        //当前登录用户名
        private string userName;
        /// <summary>
        /// Copied from the query string on every load and passed unchanged to DepartmentManage.aspx
        /// on submit or cancel.
        /// </summary>
        private string nodeValuePath;
        /// <summary>
        /// Parsed from the query string on each request, but only used for the first-load parent
        /// lookup; later picks live in the label's ToolTip instead.
        /// </summary>
        private int parentId;//上级组织Id
        public string select;//选择
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;
        #endregion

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
                // Only a logged-in session whose UserType is "0" may use this form; anyone else is
                // sent to the login page.
                Response.Redirect("~/Login.aspx");
            }
            //获得当前语系
            language = Utilities.InitLanguage();
            //给userName变量赋值
            userName = Session["UserName"].ToString();
            

            // parentId must be present and numeric in the query string on every request, postbacks
            // included, or this parse throws.
            parentId = int.Parse(Request.QueryString["parentId"].ToString());
            nodeValuePath = Request.QueryString["nodeValuePath"];
             // Focus and the TieButton link between the name box and btnSubmit are set again on
             // each request, postbacks included.
             txtName.Focus();
            Utilities.TieButton(this.Page, this.txtName, btnSubmit);
            //初始化页面
            ShowText(language);
            // Captions are set on every request, but the parent lookup and tree build run only on
            // first load. After that, the label and the TreeView keep their state through view
            // state, and binding again would append every root a second time.
            if (!Page.IsPostBack)
            {
                LoadHigherDepartment(parentId.ToString());//加载上级组织
                BindTree();
            }
        }

        /// <summary>
        /// Fills every caption, link text, validator message and button text from ResourceManager
        /// in the given language; Page_Load calls it on each request.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            lblDepartmentManage.Text = ResourceManager.GetString("DepartmentManage", userlanguage);
            lblNewDepartment.Text = ResourceManager.GetString("NewDepartment", userlanguage);
            lblName.Text = ResourceManager.GetString("DepartmentName", userlanguage);
            lblNotes.Text = ResourceManager.GetString("Notes", userlanguage);
            lblSelectHigherDepartment.Text = ResourceManager.GetString("SelectHigherDepartment", userlanguage);
            lblHigherDepartment.Text = ResourceManager.GetString("HigherDepartment", userlanguage);
            hlkHigherDepartment.Text = ResourceManager.GetString("SelectHigherDepartment", userlanguage);
            rfvName.ErrorMessage = ResourceManager.GetString("NullDepartMsg", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = ResourceManager.GetString("Cancel", userlanguage);
        }

        /// <summary>
        /// 加载上级部门树
        /// </summary>
        /// <param name="parentId"></param>
        private void LoadHigherDepartment(string parentId)
        {
            // An empty value or "-1" maps to department 0, the same id BindTree uses for its root.
            // Anything else must parse as an integer or this throws.
            DepartBLL departBLL = new DepartBLL();
            int departid;
            if (parentId == "" || parentId == "-1")
            {
                departid = 0; //顶层节点
            }
            else
            {
                departid = int.Parse(parentId);
            }
            // The department is fetched twice, once for its name and once for its id. The id kept
            // in ToolTip is what btnSubmit_Click and cvName_ServerValidate later parse as the
            // parent. Example: tree value "12" shows department 12's name with ToolTip "12".
            lblHigherDepartmentData.Text = departBLL.GetById(departid.ToString()).Name;
            lblHigherDepartmentData.ToolTip = departBLL.GetById(departid.ToString()).Id.ToString();
        }

        #region 部门树
        /// <summary>
        /// 绑定部门树
        /// </summary>
        public void BindTree()
        {
            // Departments with ID 0 become expanded top nodes with the file icon, and each gets
            // its subtree from BindChild.
            DepartBLL callManageBLL = new DepartBLL();
            IList iNodes = callManageBLL.GetAll("ID = 0" , null);
            TreeNode newRoot;
            foreach (Model.Depart node in iNodes)
            {
                newRoot = new TreeNode();
                newRoot.Text = node.Name;
                newRoot.Value = node.Id.ToString();
                newRoot.Expanded = true;
                newRoot.ImageUrl = "../Images/file.gif";//图片
                BindChild(node.Id, newRoot);
                tvDepartment.Nodes.Add(newRoot);
            }
        }


        /// <summary>
        /// Each call adds departID's children expanded and their children collapsed, then recurses
        /// from those grandchildren, so expanded and collapsed levels alternate down the tree. One
        /// GetAll query runs per node, and recursion ends where GetAll returns nothing.
        /// </summary>
        public void BindChild(int departID, TreeNode FatherNode)
        {
            DepartBLL callManageBLL = new DepartBLL();
            // The filter goes to GetAll as text with the id appended, for example "ParentID =7 ".
            IList iNodes = callManageBLL.GetAll("ParentID =" + departID.ToString() + " ", null);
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
                iNodes1 = callManageBLL.GetAll("ParentID =" + node.Id + " ", null);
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

            // Any failed validator (rfvName, cvName or cvNotes) stops the submit so its message is
            // shown.
            if (!Page.IsValid)
            {
                return;
            }


            string depthId;
            string name;
            string departmentCode;
            int parentId;
            DepartBLL departBLL = new DepartBLL();
            //部门码
            depthId = departBLL.GetById(lblHigherDepartmentData.ToolTip).Depthid;
            parentId = int.Parse(lblHigherDepartmentData.ToolTip);
            // A parent Depthid of "000" is handled as top level in the else branch. Any other
            // Depthid gets a code made of that Depthid plus a three-digit sequence.
            if (depthId.ToString() != "000")
            {
                // The final three digits of the value from GetMaxDepthID are incremented; a null
                // or empty value starts the sequence at 001.
                departmentCode = departBLL.GetMaxDepthID(depthId);
                if (departmentCode != null && departmentCode != "")
                {
                    //取最后三位进行比较
                    int howGreat = Convert.ToInt32(departmentCode.Substring(departmentCode.ToString().Length - 3, 3)) + 1;
                    // Worked example: prefix "001" with a returned code "001004" gives 4 + 1 = 5,
                    // which the branches below pad to "001005". A returned "001099" gives 100 and
                    // "001100".
                    departmentCode = howGreat.ToString();
                    int lenOfofDepartmentCode = departmentCode.Length;
                    if (lenOfofDepartmentCode == 1)
                    {
                        departmentCode = depthId.ToString()+"00" + departmentCode;
                    }
                    else if (lenOfofDepartmentCode == 2)
                    {
                        departmentCode = depthId.ToString() + "0" + departmentCode;
                    }
                    else if (lenOfofDepartmentCode == 3)
                    {
                        departmentCode =depthId.ToString() + departmentCode;
                    }
                    else
                    {
                        // A sequence past 999 has four digits, so an alert is shown and nothing is
                        // added.
                        PopWindow.PopAlertWindow(ResourceManager.GetString("DepartOver", language).ToString(), this.Page);
                        return;
                    }
                }
                else
                {
                    departmentCode = depthId.ToString() + "001";
                }
            }
            else//顶级
            {
                // Top-level codes take their sequence from the first three characters of
                // GetMaxDepthIDRoot's value: "012" becomes 13 and then "013". A null or empty
                // value gives "001".
                departmentCode = departBLL.GetMaxDepthIDRoot();
                if (departmentCode != null && departmentCode != "")
                { 
                    int howGreat = Convert.ToInt32(departmentCode.ToString().Substring(0, 3)) + 1;
                    departmentCode = howGreat.ToString();
                    int lenOfofDepartmentCode = departmentCode.Length;
                    if (lenOfofDepartmentCode == 1)
                    {
                        departmentCode = "00" + departmentCode;
                    }
                    else if (lenOfofDepartmentCode == 2)
                    {
                        departmentCode = "0" + departmentCode;
                    }
                    else if (lenOfofDepartmentCode == 3)
                    {
                        departmentCode = departmentCode;
                    }
                    else
                    {
                        // More than 999 top-level codes gives the same alert and stops before any
                        // insert.
                        PopWindow.PopAlertWindow(ResourceManager.GetString("DepartOver", language).ToString(), this.Page);
                        return;
                    }
                }
                else
                {
                    departmentCode =  "001";
                }
            }

            // The name is trimmed and stripped of apostrophes before the width conversion; the
            // notes passed below get only the trim and apostrophe removal.
            name = txtName.Text.Trim().Replace("'", string.Empty);
            name = InputHandling.ToDBC(name); //全角转半角

            // Any exception from AddDepartment keeps the user on the page, shows the localized
            // AddFail hint and refocuses the name box.
            try
            {
                departBLL.AddDepartment(name, departmentCode, int.Parse(lblHigherDepartmentData.ToolTip),txtNotes.Text.Trim().Replace("'","").ToString());
            }
            catch
            {
                lblHint.Text = ResourceManager.GetString("AddFail", language);
                txtName.Focus();
                return;
            }
            // Reached only after a successful add; nodeValuePath is handed back unchanged.
            Response.Redirect("DepartmentManage.aspx?nodeValuePath=" + nodeValuePath);
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving, with the same nodeValuePath hand-back as a successful submit.
            Response.Redirect("DepartmentManage.aspx?nodeValuePath=" + nodeValuePath);
        }
        #endregion

        #region 树节点选择事件
        protected void tvDepartment_SelectedNodeChanged(object sender, EventArgs e)
        {
            // SelectedValue is the department id that BindTree and BindChild store in each node's
            // Value, so picking a node re-points the parent label and its ToolTip.
            LoadHigherDepartment(tvDepartment.SelectedValue);
        }
        #endregion

        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {

        }

        protected void cvName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // The name is checked against the parent currently held in the ToolTip, so the check
            // follows tree picks. A false result from CheckDepartNameForAdd fails validation with
            // DepartSameMsg.
            DepartBLL departBLL = new DepartBLL();
            //部门是否重名

            if (!departBLL.CheckDepartNameForAdd(txtName.Text.Trim().Replace("'", string.Empty), int.Parse(lblHigherDepartmentData.ToolTip)))
            {
                args.IsValid = false;
                cvName.ErrorMessage = ResourceManager.GetString("DepartSameMsg", language);
            }
        }

        protected void cvNotes_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Notes longer than 500 by InputHandling.GetByteLength fail; exactly 500 passes.
            if (InputHandling.GetByteLength(txtNotes.Text.Trim()) > 500)
            {
                args.IsValid = false;
                cvNotes.ErrorMessage = ResourceManager.GetString("NotesErrorMsg", language);
            }
        }
}

}
