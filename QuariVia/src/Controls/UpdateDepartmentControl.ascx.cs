/*
 * Lets administrators edit the name and notes of one department, chosen by the id query parameter.
 * Page_Load checks the session and reads the id and nodeValuePath. On first load it fills the form
 * and builds the department tree in the popup panel. The higher-department label doubles as state:
 * its text shows the parent's name and its ToolTip holds the parent's id, which
 * LoadHigherDepartment sets and cvName_ServerValidate reads. On submit the validators run first,
 * then DepartBLL.UpdateDepartment saves the name and notes, and the user returns to
 * DepartmentManage.aspx with nodeValuePath unchanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;
using Model;
using SuperVComponents;

namespace QuariVia.Controls
{
    public class UpdateDepartmentControl : System.Web.UI.UserControl
    {
        protected Label lblDepartmentManage;
        protected Label lblUpdateDepartment;
        protected Label lblName;
        protected TextBox txtName;
        protected RequiredFieldValidator rfvName;
        protected CustomValidator cvName;
        protected Label lblNotes;
        protected TextBox txtNotes;
        protected CustomValidator cvNotes;
        protected Label lblHigherDepartment;
        protected Label lblHigherDepartmentData;
        protected HyperLink hlkHigherDepartment;
        protected AjaxControlToolkit.ModalPopupExtender hlkHigherDepartment_ModalPopupExtender;
        protected Button btnSubmit;
        protected Button btnCancel;
        protected Label lblHint;
        protected Panel panelDepartment;
        protected Panel panelDepartmentTitle;
        protected Label lblSelectHigherDepartment;
        protected ImageButton ibtShut;
        protected TreeView tvDepartment;

        private string language;
        private string userName;
        /// <summary>
        /// Passed through untouched to DepartmentManage.aspx on submit or cancel.
        /// </summary>
        private string nodeValuePath;
        #region propertyName
        public string select;
        public string name;
        public string email;
        public string telephone;
        public string noDataReturnedHint;
        #endregion

        /// <summary>
        /// Id of the department being edited, parsed from the query string on every request.
        /// </summary>
        private int departId;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null ||
                Session["UserName"].ToString().Trim() == String.Empty ||
                Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            // The id query parameter must be present and an integer, or this line throws.
            departId = int.Parse(Request.QueryString["id"].ToString());
            nodeValuePath = Request.QueryString["nodeValuePath"];

            // The link that opens the popup is hidden on each request.
            hlkHigherDepartment.Visible = false;
            ShowText(language);
            txtName.Focus();
            Utilities.TieButton(Page, txtName, btnSubmit);

            if (!Page.IsPostBack)
            {
                // Before the tree is bound nothing is selected, so SelectedValue is empty and this
                // first shows department 0; LoadData then replaces it with the edited department's
                // own parent, so the order of these two calls matters.
                LoadHigherDepartment(tvDepartment.SelectedValue);
                LoadData(departId);
                BindTree();
            }
        }

        private void ShowText(string userlanguage)
        {
            lblDepartmentManage.Text = SuperVComponents.ResourceManager.GetString("DepartmentManage", userlanguage);
            lblUpdateDepartment.Text = SuperVComponents.ResourceManager.GetString("UpdateDepartment", userlanguage);
            lblName.Text = SuperVComponents.ResourceManager.GetString("DepartmentName", userlanguage);
            lblNotes.Text = SuperVComponents.ResourceManager.GetString("Notes", userlanguage);
            lblSelectHigherDepartment.Text = SuperVComponents.ResourceManager.GetString("SelectHigherDepartment", userlanguage);
            lblHigherDepartment.Text = SuperVComponents.ResourceManager.GetString("HigherDepartment", userlanguage);
            hlkHigherDepartment.Text = SuperVComponents.ResourceManager.GetString("SelectHigherDepartment", userlanguage);
            rfvName.ErrorMessage = SuperVComponents.ResourceManager.GetString("NullDepartMsg", userlanguage);
            btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);
        }

        /// <summary>
        /// Maps an empty or "-1" id to department 0, otherwise parses it, then writes that
        /// department's name to the label text and its id to the ToolTip. Example: "-1" looks up
        /// "0", and the ToolTip becomes the Id of the record returned.
        /// </summary>
        private void LoadHigherDepartment(String parentId)
        {
            DepartBLL departmentBller = new DepartBLL();
            int departmentId;
            if (parentId == "" || parentId == "-1")
            {
                departmentId = 0;
            }
            else
            {
                departmentId = int.Parse(parentId);
            }
            lblHigherDepartmentData.Text = departmentBller.GetById(departmentId.ToString()).Name;
            lblHigherDepartmentData.ToolTip = departmentBller.GetById(departmentId.ToString()).Id.ToString();

        }

        /// <summary>
        /// Fills both text boxes from the stored record and points the higher-department label at
        /// its Parentid.
        /// </summary>
        private void LoadData(int departId)
        {
            DepartBLL departmentBller = new DepartBLL();
            Depart departmentModel = new Depart();
            departmentModel = departmentBller.GetById(departId.ToString());
            txtName.Text = departmentModel.Name;
            txtNotes.Text = departmentModel.Detail;
            LoadHigherDepartment(departmentModel.Parentid.ToString());
        }

        /// <summary>
        /// Roots are the rows matched by "ID = 0"; each becomes an expanded node with the file
        /// icon, and BindChild fills its subtree.
        /// </summary>
        public void BindTree()
        {
            DepartBLL departmentBller = new DepartBLL();
            IList dpTopList = departmentBller.GetAll("ID = 0", null);
            foreach (Depart topModel in dpTopList)
            {
                TreeNode tnTopNode = new TreeNode();
                tnTopNode.Text = topModel.Name;
                tnTopNode.Value = topModel.Id.ToString();
                tnTopNode.Expanded = true;
                tnTopNode.ImageUrl = "../Images/file.gif";
                BindChild(topModel.Id, tnTopNode);
                tvDepartment.Nodes.Add(tnTopNode);
            }
        }

        /// <summary>
        /// Each call adds two levels. The direct children of departID become expanded nodes, and
        /// under each of them its own children become collapsed nodes. The method then recurses
        /// from each collapsed node, so levels alternate: root, expanded child, collapsed
        /// grandchild, expanded great-grandchild. ParentID links must form a tree for the recursion
        /// to end.
        /// </summary>
        public void BindChild(int departID, TreeNode FatherNode)
        {
            DepartBLL departmentBller = new DepartBLL();
            IList dpParentList = departmentBller.GetAll("ParentID =" + departID.ToString() + " ", null);
            foreach (Depart dpParentModel in dpParentList)
            {
                TreeNode tnParentNode = new TreeNode();
                tnParentNode.Text = dpParentModel.Name;
                tnParentNode.Value = dpParentModel.Id.ToString();
                tnParentNode.Expanded = true;
                tnParentNode.ImageUrl = "../Images/dot11.gif";
                FatherNode.ChildNodes.Add(tnParentNode);
                IList dpChildList = departmentBller.GetAll("ParentID =" + dpParentModel.Id + " ", null);
                foreach (Depart dpChildModel in dpChildList)
                {
                    TreeNode tnChildNode = new TreeNode();
                    tnChildNode.Text = dpChildModel.Name;
                    tnChildNode.Value = dpChildModel.Id.ToString();
                    tnChildNode.Expanded = false;
                    tnChildNode.ImageUrl = "../Images/dot11.gif";
                    BindChild(dpChildModel.Id, tnChildNode);
                    tnParentNode.ChildNodes.Add(tnChildNode);
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Runs after rfvName, cvName and cvNotes; if any of them fails, the form stays as
            // typed and shows their messages.
            if (!Page.IsValid)
            {
                return;
            }
            // Single quotes are stripped before saving, the same way cvName strips them before its
            // duplicate check.
            String nameFullWidth = txtName.Text.Trim().Replace("'", "");
            nameFullWidth = InputHandling.ToDBC(nameFullWidth);
            try
            {
                DepartBLL departBLL = new DepartBLL();
                // Only the name and notes are saved; the higher department chosen in the tree
                // feeds the duplicate check only.
                departBLL.UpdateDepartment(departId, nameFullWidth, txtNotes.Text.Trim().Replace("'", "").ToString());
            }
            catch
            {
                // Any exception from the update shows UpdateFail and keeps the user on the form.
                lblHint.Text = SuperVComponents.ResourceManager.GetString("UpdateFail", language);
                txtName.Focus();
                return;
            }
            // The redirect sits outside the try because Response.Redirect ends the request by
            // throwing, and the bare catch would otherwise run and show UpdateFail.
            Response.Redirect("DepartmentManage.aspx?nodeValuePath=" + nodeValuePath);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("DepartmentManage.aspx?nodeValuePath=" + nodeValuePath);
        }

        protected void tvDepartment_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Moves the label and ToolTip to the picked node, so the next name check is made
            // against that parent.
            LoadHigherDepartment(tvDepartment.SelectedValue);
        }

        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {

        }

        protected void cvName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            DepartBLL departBLL = new DepartBLL();
            // Fails when CheckDepartNameForUpdate returns false for the trimmed, quote-stripped
            // name, checked under the parent id held in the ToolTip together with departId.
            if (!departBLL.CheckDepartNameForUpdate(txtName.Text.Trim().Replace("'", ""), int.Parse(lblHigherDepartmentData.ToolTip), departId))
            {
                args.IsValid = false;
                cvName.ErrorMessage = ResourceManager.GetString("DepartSameMsg", language);
            }
        }

        protected void cvNotes_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Counts bytes rather than characters through InputHandling.GetByteLength; notes of
            // exactly 500 bytes pass and 501 fail.
            if (InputHandling.GetByteLength(txtNotes.Text.Trim()) > 500)
            {
                args.IsValid = false;
                cvNotes.ErrorMessage = ResourceManager.GetString("NotesErrorMsg", language);
            }
        }
    }
}
