/*
 * Edits the name of one secondary server, chosen by the "id" query value. Page_Load checks the
 * session, parses the id on every request so the postback handlers can use it, and fills the text
 * box only on first load. On submit, the required-field and custom validators run. If they pass,
 * CongserversBLL saves the trimmed name and the browser is sent back to the secondary server list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    public class UpdateSecondaryServerControl : System.Web.UI.UserControl
    {
        protected Label lblSecondaryServerName;
        protected TextBox txtSecondaryServerName;
        protected RequiredFieldValidator rfvSecondaryServerName;
        protected CustomValidator cvSecondaryServerNameForUpdate;
        protected Button btnUpdateSecondaryServer;

        private string language;
        /// <summary>
        /// Set from the "id" query value in each Page_Load, before the validation and click
        /// handlers read it.
        /// </summary>
        private int secondaryServerId;
        /// <summary>
        /// 页面载入事件
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or empty UserName, or a UserType other than "0" or "1", sends the browser
            // to the timeout page.
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == string.Empty) || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }

            language = Utilities.InitLanguage();

            // int.Parse throws if "id" is missing or not a whole number, so the control needs a
            // numeric id in the URL.
            secondaryServerId = int.Parse(Request.QueryString["id"]);

            ShowText(language);
            if (!Page.IsPostBack)
            {
                // Filling the box only on first load keeps a postback from replacing the name the
                // user has just typed with the stored one.
                LoadData(secondaryServerId);
            }
        }

        /// <summary>
        /// 根据语言显示相应的文本内容
        /// </summary>
        private void ShowText(string userlanguage)
        {
            lblSecondaryServerName.Text = ResourceManager.GetString("ServerName", userlanguage);

            btnUpdateSecondaryServer.Text = ResourceManager.GetString("Update", userlanguage);

            rfvSecondaryServerName.ErrorMessage = ResourceManager.GetString("NullServerName", userlanguage);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="secondaryServerId">辅助服务器ID</param>
        private void LoadData(int secondaryServerId)
        {
            CongserversBLL congserversBLL = new CongserversBLL();
            // GetById takes the id as a string, and the stored Nodename is copied into the text
            // box.
            txtSecondaryServerName.Text = congserversBLL.GetById(secondaryServerId.ToString()).Nodename;
        }

        /// <summary>
        /// 更新辅助服务器名称
        /// </summary>
        protected void btnUpdateSecondaryServer_Click(object sender, EventArgs e)
        {
            // IsValid combines the required-field check and the custom name check. Returning early
            // redisplays the form with their messages and saves nothing.
            if (!Page.IsValid)
            {
                return;
            }

            CongserversBLL congserversBLL = new CongserversBLL();
            congserversBLL.UpdateSecondaryServer(secondaryServerId,txtSecondaryServerName.Text.Trim());

            Response.Redirect("~/Settings/SecondaryServer.aspx");
        }

        /// <summary>
        /// 验证辅助服务器名称是否相同
        /// </summary>
        protected void cvSecondaryServerNameForUpdate_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            CongserversBLL congserversBLL = new CongserversBLL();
            // A false result from CheckSecondaryNameForUpdate marks the name as a duplicate.
            // args.IsValid starts as true, so only the failing case is set. The message text uses
            // the language set in Page_Load.
            if (!congserversBLL.CheckSecondaryNameForUpdate(txtSecondaryServerName.Text.Trim(),secondaryServerId))
            {
                args.IsValid = false;
                cvSecondaryServerNameForUpdate.ErrorMessage = ResourceManager.GetString("GroupNameSame", language);
            }
        }
    }
}
