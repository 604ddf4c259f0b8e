/*
 * Lists the secondary (cascade) servers in a ListView and lets user types "0" and "1" select, add,
 * edit or delete them. Each list item carries a checkbox named CheckBoxSelectAllItems.
 * DataKeyNames maps each item index to its "id", which the edit and delete handlers use to act on
 * the checked rows. The list is bound on the first request and again after a delete, and lives in
 * view state between those. Captions and the public strings are refreshed on every request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class SecondaryServerControl : System.Web.UI.UserControl
    {
        string language;
        /// <summary>
        /// Public localized strings, set by ShowText on every request because plain fields are not
        /// kept across postbacks.
        /// </summary>
        public string select, name, noDataReturnedHint;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a non-blank user name with user type "0" or "1" passes; anything else goes to
            // the time-out page.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }

            language = Utilities.InitLanguage();
            ShowText(language);
            if (!IsPostBack)
            {
                // Binding only on the first load keeps the checkbox states posted by the user; a
                // rebind would reset them.
                BindData();
            }
        }


        private void ShowText(string userlanguage)
        {
            select = SuperVComponents.ResourceManager.GetString("Select", userlanguage);
            name = SuperVComponents.ResourceManager.GetString("ServerName", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoCascadeServers", userlanguage);

            this.btnSubmit.Text = SuperVComponents.ResourceManager.GetString("Submit", userlanguage);
            this.btnAdd.Text = SuperVComponents.ResourceManager.GetString("AddSecondaryServer", userlanguage);
            this.btnEdit.Text = SuperVComponents.ResourceManager.GetString("Edit", userlanguage);
            this.btnSelectAll.Text = SuperVComponents.ResourceManager.GetString("SelectAll", userlanguage);
            this.btnClearAll.Text = SuperVComponents.ResourceManager.GetString("ClearAll", userlanguage);
            this.btnDelete.Text = SuperVComponents.ResourceManager.GetString("Delete", userlanguage);
            btnDelete_ConfirmButtonExtender.ConfirmText = SuperVComponents.ResourceManager.GetString("ConfirmDeleteSelectedServer", userlanguage);
        }

        private void BindData()
        {
            BLL.CongserversBLL cascadeServerBLL = new BLL.CongserversBLL();
            lvSecondaryServers.DataSource = cascadeServerBLL.GetAll(null, null);
            // Setting "id" as the data key lets DataKeys[i].Value give the server id of item i in
            // the edit and delete handlers.
            this.lvSecondaryServers.DataKeyNames = new string[] { "id" };
            this.lvSecondaryServers.DataBind();
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Registered against UpdatePanel1 so it also runs after a partial postback; it clicks
            // a close button in the parent document by its fixed client id.
            ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_CascadeServerConfigControl1_ibtShut').click();", true);
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Settings/AddSecondaryServer.aspx");
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            // First pass only counts the checked items; exactly one is needed to edit, and zero or
            // more than one shows a hint instead.
            int selectedNumber = 0;
            for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
            {
                CheckBox cb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");
                if (cb.Checked)
                {
                    selectedNumber++;
                }
            }
            if (selectedNumber == 0)
            {
                this.lblHint.Text = SuperVComponents.ResourceManager.GetString("EditContactHint", language);
            }
            else if (selectedNumber > 1)
            {
                this.lblHint.Text = SuperVComponents.ResourceManager.GetString("EditContactOneHint", language);
            }
            else if (selectedNumber == 1)
            {
                // Second pass finds the single checked item; for example with items 0 to 3 and
                // only item 2 checked, it redirects with id=DataKeys[2].Value.
                for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
                {
                    CheckBox cb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");
                    if (cb.Checked)
                    {
                        Response.Redirect("~/Settings/UpdateSecondaryServer.aspx?id=" + this.lvSecondaryServers.DataKeys[i].Value);
                    }
                }
            }
        }

        protected void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
            {
                CheckBox cb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");
                cb.Checked = true;
            }
        }

        protected void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
            {
                CheckBox cb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");
                cb.Checked = false;
            }
        }

        /// <summary>
        /// Each checked server is deleted during the scan, using the data key parsed as an int.
        /// Servers deleted before a failing call stay deleted, and the exception leaves the list
        /// unbound. The delete confirmation comes from the ConfirmButtonExtender on the client
        /// before this postback.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            int selectedNumber = 0;
            for (int i = 0; i <= lvSecondaryServers.Items.Count - 1; i++)
            {
                CheckBox cb = (CheckBox)lvSecondaryServers.Items[i].FindControl("CheckBoxSelectAllItems");
                if (cb.Checked)
                {
                    BLL.CongserversBLL cascadeServerBLL = new BLL.CongserversBLL();
                    cascadeServerBLL.delete(int.Parse(lvSecondaryServers.DataKeys[i].Value.ToString()));
                    selectedNumber++;
                }
            }
            if (selectedNumber == 0)
            {
                this.lblHint.Text = SuperVComponents.ResourceManager.GetString("DeleteSecondaryServerHint", language);
            }
            else
            {
                // Rebinding removes the deleted rows from the list, which would otherwise still
                // show them from view state.
                BindData();
                this.lblHint.Text = string.Empty;
            }            
        }
    }
}
