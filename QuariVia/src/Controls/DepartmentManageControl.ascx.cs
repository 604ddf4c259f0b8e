/*
 * Department management for sessions whose UserType is "0". The first load builds the whole
 * department tree from a root node with value "0", reselects the node named by the nodeValuePath
 * query value (falling back to the root), and binds the grid to that node's direct children. Add,
 * edit and delete all redirect with the selected node's ValuePath, so returning to this page
 * restores the selection.
 */
using System;
using System.Web.UI.WebControls;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// 部门管理：部门树（节点 Value 为部门 Id），所选部门的下级部门列表，新建、编辑、删除
    /// </summary>
    public partial class DepartmentManageControl : System.Web.UI.UserControl
    {
        private string language;
        public string edit;
        public string delete;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            // Runs on postbacks too, so the grid headers and the edit and delete strings are
            // always localized.
            ShowText(language);
            if (!IsPostBack)
            {
                DepartBLL departBLL = new DepartBLL();
                // The value "0" stands for the root and is passed as the parent id when loading
                // top-level departments.
                TreeNode root = new TreeNode(departBLL.GetRoot().Name, "0");
                tvDepartment.Nodes.Add(root);
                BindChild("0", root);
                // AddDepartment / UpdateDepartment return with the ValuePath of the node they came from
                string nodeValuePath = Request.QueryString["nodeValuePath"];
                (tvDepartment.FindNode(string.IsNullOrEmpty(nodeValuePath) ? "0" : nodeValuePath) ?? root).Selected = true;
                BindData();
            }
        }

        private void ShowText(string userlanguage)
        {
            lblDepartmentManage.Text = ResourceManager.GetString("DepartmentManage", userlanguage);
            btnAdd.Text = ResourceManager.GetString("NewDepartment", userlanguage);
            gvDepartment.Columns[0].HeaderText = ResourceManager.GetString("DepartmentName", userlanguage);
            gvDepartment.Columns[1].HeaderText = ResourceManager.GetString("Notes", userlanguage);
            edit = ResourceManager.GetString("Edit", userlanguage);
            delete = ResourceManager.GetString("Delete", userlanguage);
        }

        /// <summary>
        /// Depth-first recursion with one BLL query per node, ending at nodes that have no
        /// children. A root with two children, each having one child, takes five queries: one for
        /// "0" and one for each of the four departments.
        /// </summary>
        private void BindChild(string parentId, TreeNode fatherNode)
        {
            foreach (Model.Depart dep in new DepartBLL().GetDepartmentList(parentId, null))
            {
                TreeNode node = new TreeNode(dep.Name, dep.Id.ToString());
                fatherNode.ChildNodes.Add(node);
                BindChild(node.Value, node);
            }
        }

        private void BindData()
        {
            // SelectedValue is the selected department's id, or "0" for the root. Only direct
            // children are listed, not the whole subtree.
            gvDepartment.DataSource = new DepartBLL().GetDepartmentList(tvDepartment.SelectedValue, null);
            gvDepartment.DataBind();
        }

        protected void tvDepartment_SelectedNodeChanged(object sender, EventArgs e)
        {
            BindData();
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddDepartment.aspx?parentId=" + tvDepartment.SelectedValue + "&nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
        }

        protected void gvDepartment_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Parsed for every command, so each row command must carry a numeric department id.
            int departId = int.Parse(e.CommandArgument.ToString());
            if (e.CommandName == "EditDepartment")
            {
                // Redirect ends the response here, so the delete steps below run only for other
                // command names. Any name other than EditDepartment takes the delete path.
                Response.Redirect("UpdateDepartment.aspx?id=" + departId + "&nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
            }
            // 有下级部门或有用户的部门不能删除
            if (!new DepartBLL().CheckDepartmentIfCanDelete(departId) || !new UsersBLL().CheckUsersIfCanDelete(departId))
            {
                // Nothing is deleted and no redirect happens, so the tree and grid keep their
                // current state.
                lblHint.Text = ResourceManager.GetString("DepartCanNotDelete", language);
                return;
            }
            new DepartBLL().delete(departId);
            // Reloads the page with the same node path, so the tree and grid are rebuilt without
            // the deleted department.
            Response.Redirect("DepartmentManage.aspx?nodeValuePath=" + tvDepartment.SelectedNode.ValuePath);
        }
    }
}
