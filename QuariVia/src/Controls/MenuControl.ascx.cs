/*
 * Builds the navigation panel. On the first request it picks a language, sets the button captions
 * and binds a two-level tree menu to an XML file chosen by language and by the session's user
 * type. The buttons redirect, and a language change stores a cookie and reloads the same URL. The
 * tree's expand state is saved whenever the tree unloads and is restored after each bind under the
 * same key.
 */
using System;
using System.Web;
using SuperVComponents;
using System.Web.UI.WebControls;

namespace QuariVia.Controls
{
    public partial class MenuControl : System.Web.UI.UserControl
    {
        private string language;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            language = Utilities.InitLanguage();

            // Captions and the menu are built only on a first request, so the language change
            // reloads the page by redirect rather than relying on a postback.
            if (!IsPostBack)
            {
                drpLanguage.SelectedValue = language.ToLower();
                ShowText(language);
                LoadMenu();
            }
        }

        private void LoadMenu()
        {
            // Anonymous visitors (no UserName, or an empty one) get menu folder 3. Logged-in users
            // get the folder named by their UserType, e.g. UserType 0 loads
            // ~/Languages/<lang>/Menu/0/menu.xml.
            if (Session["UserName"] == null || Session["UserName"].ToString() == string.Empty)
            {
                btnLogin.Visible = true;
                btnExit.Visible = false;
                btnAdminPanel.Visible = false;

                xdsMenu.DataFile = "~/Languages/" + language + "/Menu/3/menu.xml";
                xdsMenu.XPath = "Menu/Item";
            }
            else
            {
                btnLogin.Visible = false;
                btnExit.Visible = true;

                // Assumes UserType is set together with UserName, as the login control does. Only
                // type "0" sees the admin panel button.
                if ((Session["UserType"].ToString() == "0"))
                {
                    btnAdminPanel.Visible = true;
                }
                else
                {
                    btnAdminPanel.Visible = false;
                }

                xdsMenu.DataFile = "~/Languages/" + language + "/Menu/" + Session["UserType"] + "/menu.xml";
                xdsMenu.XPath = "Menu/Item";
            }

            tvMenu.DataSourceID = "xdsMenu";
            xdsMenu.Dispose();

            // Item elements become top-level nodes showing Header, and Option elements become
            // child nodes showing Subitem. Both carry Value, which tvMenu_SelectedNodeChanged may
            // use as a redirect target.
            TreeNodeBinding layer1node = new TreeNodeBinding();
            layer1node.DataMember = "Item";
            layer1node.TextField = "Header";
            layer1node.ValueField = "Value";
            tvMenu.DataBindings.Add(layer1node);
            TreeNodeBinding layer2node = new TreeNodeBinding();
            layer2node.DataMember = "Option";
            layer2node.TextField = "Subitem";
            layer2node.ValueField = "Value";
            tvMenu.DataBindings.Add(layer2node);

            tvMenu.DataBind();
            // FindNode takes a value path, so the menu must contain a top-level node whose Value
            // is "1". Otherwise nodeIndex is null.
            tvMenu.CollapseAll();
            TreeNode nodeIndex = tvMenu.FindNode("1");
            nodeIndex.Expand();

            // The key is this control's type name, and it must match the key that tvMenu_Unload
            // saves under.
            TreeViewState myTreeViewState = new TreeViewState();
            myTreeViewState.RestoreTreeView(tvMenu, this.GetType().ToString());
        }

        private void ShowText(string userlanguage)
        {
            btnLogin.Text = ResourceManager.GetString("Login", userlanguage);
            btnExit.Text = ResourceManager.GetString("Exit", userlanguage);
            btnAdminPanel.Text = ResourceManager.GetString("UseSystemManagementPanel", userlanguage);
        }

        protected void btnLogin_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Login.aspx");
        }

        protected void btnExit_Click(object sender, System.EventArgs e)
        {
            // Once every session value is cleared, the next menu load takes the anonymous branch.
            Session.Clear();
            Response.Redirect("~/Default.aspx");
        }

        protected void btnAdminPanel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Department/DepartmentManage.aspx");
        }

        protected void drpLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            HttpCookie cookie = new HttpCookie("SuperVLanguage");
            cookie.Value = drpLanguage.SelectedValue;
            // The cookie lasts one day. The redirect to the current path and query makes a fresh
            // GET, so Page_Load runs its first-request branch again.
            cookie.Expires = DateTime.Now.AddDays(1);
            Response.Cookies.Add(cookie);

            Response.Redirect(HttpContext.Current.Request.Url.PathAndQuery);
        }

        protected void tvMenu_Unload(object sender, EventArgs e)
        {
            TreeViewState myTreeViewState = new TreeViewState();
            myTreeViewState.SaveTreeView(tvMenu, this.GetType().ToString());
        }

        protected void tvMenu_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (tvMenu.SelectedNode == null) return;
            // A node whose Value is empty, equals its own Text, or is "1" acts as a folder. Any
            // other value is taken as a URL.
            if (!string.IsNullOrEmpty(tvMenu.SelectedNode.Value)
                && tvMenu.SelectedNode.Value != tvMenu.SelectedNode.Text
                && tvMenu.SelectedNode.Value != "1")
            {
                Response.Redirect(tvMenu.SelectedNode.Value);
            }
            else
            {
                if (tvMenu.SelectedNode.Expanded == false)
                {
                    tvMenu.SelectedNode.Expand();
                }
                else
                {
                    tvMenu.SelectedNode.Collapse();
                }

                // Clearing the selection lets a second click on the same folder raise this event
                // again and toggle it back.
                tvMenu.SelectedNode.Selected = false;
            }
        }
    }
}
