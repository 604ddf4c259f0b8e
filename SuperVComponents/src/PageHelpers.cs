/*
 * Provides two page helpers. One queues a browser alert as a startup script. The other keeps, in
 * Session under a key the caller chooses, which TreeView nodes are expanded, so a tree built again
 * on a later request can be opened the same way. Saving and restoring both visit every node
 * depth-first and match nodes by ValuePath.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperVComponents
{
    public static class PopWindow
    {
        /// <summary>在页面上弹出浏览器提示框（整页回发与 UpdatePanel 异步回发都可）</summary>
        public static void PopAlertWindow(string message, Page page)
        {
            // JavaScriptStringEncode escapes quotes and line breaks, so a message such as O'Brien
            // cannot close the single-quoted alert argument early.
            string script = "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');";
            // Mono's ScriptManager registers nothing on a page without a ScriptManager
            if (ScriptManager.GetCurrent(page) == null) page.ClientScript.RegisterStartupScript(typeof(Page), "PopAlertWindow", script, true);
            else ScriptManager.RegisterStartupScript(page, typeof(Page), "PopAlertWindow", script, true);
        }
    }

    /// <summary>
    /// 在 Session 中保存 TreeView 展开的节点，跨请求恢复
    /// </summary>
    public class TreeViewState
    {
        public void SaveTreeView(TreeView treeView, string key)
        {
            List<string> expanded = new List<string>();
            // ValuePath joins the values from the root down, so nodes with the same value under
            // different parents are stored separately.
            Walk(treeView.Nodes, node => { if (node.Expanded == true) expanded.Add(node.ValuePath); });
            HttpContext.Current.Session["TreeViewState_" + key] = expanded;
        }

        /// <summary>有保存的状态时，按其展开或收起每个节点</summary>
        public void RestoreTreeView(TreeView treeView, string key)
        {
            List<string> expanded = HttpContext.Current.Session["TreeViewState_" + key] as List<string>;
            if (expanded != null) Walk(treeView.Nodes, node => node.Expanded = expanded.Contains(node.ValuePath));
        }

        private static void Walk(TreeNodeCollection nodes, System.Action<TreeNode> action)
        {
            foreach (TreeNode node in nodes)
            {
                action(node);
                Walk(node.ChildNodes, action);
            }
        }
    }
}
