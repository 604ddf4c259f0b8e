/*
 * Builds the administrator side menu. Each request first requires a session user name with user
 * type "0" and otherwise sends the browser to the login page. On the first, non-postback load it
 * selects the current language, localizes the two buttons and binds the tree view to a
 * per-language menu XML file. It then restores the node expansion saved under this control's type
 * name, which tvMenu_Unload writes back at the end of every request. Clicking a node either
 * navigates to the node's value or toggles the node, and changing the language stores it in a
 * cookie and reloads the same URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;


namespace QuariVia.Controls {
    /// <summary>
    /// 系统管理菜单控件
    /// </summary>
    public partial class AdminMenuControl : System.Web.UI.UserControl {
        /// <summary>
        /// Language code for this request; LoadMenu builds the menu path from it, so for "en" the
        /// file is "~/Languages/en/Menu/4/menu.xml".
        /// </summary>
        private String language;

        #region Page Event Handling

        protected void Page_Load(Object sender, EventArgs e) {
            //用户没有登录，则跳转到登录页面
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty)
                || (Session["UserType"].ToString().Trim() != "0")) {
                // The one-argument Redirect ends the current request, so nothing below runs for a
                // rejected user.
                Response.Redirect("~/Login.aspx");
            }
            //初始语言
            language = SuperVComponents.Utilities.InitLanguage();
            //必须的判断:防止显示时重置每次用户选择
            if (!IsPostBack) {
                // The drop-down values must be lowercase language codes; setting SelectedValue to
                // a value no item has throws.
                drpLanguage.SelectedValue = language.ToLower();
                ShowText(language);
                //加载菜单
                LoadMenu();
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 加载菜单
        /// </summary>
        private void LoadMenu() {
            //设置数据源m_xmlSrc
            xdsMenu.DataFile = "~/Languages/" + language + "/Menu/4/menu.xml";
            //设置XPath属性
            xdsMenu.XPath = "Menu/Item";
            //设置数据源
            tvMenu.DataSourceID = "xdsMenu";
            xdsMenu.Dispose();
            //变量TreeNodeBinding的值
            var myTNB0 = new TreeNodeBinding();
            // Item elements become top-level nodes with text from the Header attribute and value
            // from Value; Option elements below an Item become child nodes with text from Subitem.
            myTNB0.DataMember = "Item";
            myTNB0.TextField = "Header";
            myTNB0.ValueField = "Value";
            tvMenu.DataBindings.Add(myTNB0);
            //变量TreeNodeBinding的值
            var myTNB1 = new TreeNodeBinding();
            myTNB1.DataMember = "Option";
            myTNB1.TextField = "Subitem";
            myTNB1.ValueField = "Value";
            tvMenu.DataBindings.Add(myTNB1);
            //绑定数据到菜单
            tvMenu.DataBind();
            //展开所有菜单节点
            tvMenu.ExpandAll();
            //恢复节点状
            var myTVS = new SuperVComponents.TreeViewState();
            // Runs after ExpandAll so a saved state overrides the all-expanded default; the key
            // must stay the same as the one tvMenu_Unload saves under.
            myTVS.RestoreTreeView(tvMenu, GetType().ToString());
        }

        /// <summary>
        /// 根据所选语言显示文字
        /// </summary>
        /// <param name="userlanguage">用户当前语言</param>
        private void ShowText(String userlanguage) {
            btnBackToMeetingManagement.Text = SuperVComponents.ResourceManager.GetString("BackToMeetingManagementPanel", userlanguage);
            btnExit.Text = SuperVComponents.ResourceManager.GetString("Exit", userlanguage);
        }

        #endregion

        #region Event Handle

        #region Button

        /// <summary>
        /// 退出触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExit_Click(Object sender, EventArgs e) {
            // Clearing the session removes UserName, so the login checks in these controls reject
            // later requests until the user signs in again.
            Session.Clear();
            Response.Redirect("~/Default.aspx");
        }

        /// <summary>
        /// 返回会议室管理界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBackToMeetingManagement_Click(Object sender, EventArgs e) {
            Response.Redirect("~/Default.aspx");
        }

        #endregion

        #region DropDownList

        /// <summary>
        /// 语言选择框所选项改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void drpLanguage_SelectedIndexChanged(object sender, EventArgs e) {
            //使用Cookie存储语言
            HttpCookie newLanguageCookie = new HttpCookie("SuperVLanguage");
            newLanguageCookie.Value = drpLanguage.SelectedValue;
            newLanguageCookie.Expires = DateTime.Now.AddDays(1);
            // Redirecting to the same path and query makes the next request a fresh load, so the
            // !IsPostBack branch reselects the language and rebuilds the texts and menu.
            Response.Cookies.Add(newLanguageCookie);
            //显示当前页
            Response.Redirect(HttpContext.Current.Request.Url.PathAndQuery);
        }

        #endregion

        #region Menu

        /// <summary>
        /// 保存展开状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void tvMenu_Unload(object sender, EventArgs e) {
            var myTVS = new SuperVComponents.TreeViewState();
            myTVS.SaveTreeView(tvMenu, GetType().ToString());
        }

        /// <summary>
        /// 选择的节点改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void tvMenu_SelectedNodeChanged(object sender, EventArgs e) {
            if (tvMenu.SelectedNode == null) return;
            // A node navigates only when it has a value of its own. TreeNode.Value falls back to
            // Text when no value is set, so Value equal to Text means no target, and "1" also
            // marks a plain folder. Example: Value "Users.aspx" redirects, Value "1" toggles.
            if (!String.IsNullOrEmpty(tvMenu.SelectedNode.Value)
                && (tvMenu.SelectedNode.Value != tvMenu.SelectedNode.Text) && (tvMenu.SelectedNode.Value != "1")) {
                Response.Redirect(tvMenu.SelectedNode.Value);
            }
            else {
                // Folder nodes toggle open or closed, then are deselected so that clicking the
                // same node again changes the selection and raises this event once more.
                if (tvMenu.SelectedNode.Expanded == false) {
                    tvMenu.SelectedNode.Expand();
                }
                else {
                    tvMenu.SelectedNode.Collapse();
                }
                //取消节点的选中状态
                tvMenu.SelectedNode.Selected = false;
            }

        }
        #endregion

        #endregion
    }
}
