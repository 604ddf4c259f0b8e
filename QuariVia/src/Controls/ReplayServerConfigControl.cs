/*
 * Lets an administrator set the replay (VOD) server address, shown alongside its stored path.
 * Page_Load redirects to login unless the session holds a non-blank UserName with UserType "0". It
 * then applies the Windows XP restriction on every request. On the first load only, it fills the
 * localized texts, the stored settings and a radio list of this host's IP addresses. Picking an
 * address copies it into the server box, and submit saves the trimmed server and path values
 * through SysSettingBLL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public class ReplayServerConfigControl : System.Web.UI.UserControl
    {
        protected UpdatePanel UpdatePanel1;
        protected Label lblServerSettings;
        protected Label lblReplayServerConfig;
        protected System.Web.UI.WebControls.Image img_XPLimitHint;
        protected Label lbl_XPLimitHint;
        protected Label lbl_VodServer;
        protected TextBox txtVodServer;
        protected RequiredFieldValidator rfvVodServer;
        protected Label lblDoubleCard;
        protected HyperLink hlkIPAddress;
        protected AjaxControlToolkit.ModalPopupExtender hlkIPAddress_ModalPopupExtender;
        protected Label lbl_VodPath;
        protected TextBox txtVodPath;
        protected Label lblPathHint;
        protected Button btnSubmit;
        protected Label lblHint;
        protected Panel Panel1;
        protected Panel Panel3;
        protected Label lblSelectIPAddress;
        protected UpdatePanel UpdatePanel3;
        protected ImageButton ibtShut;
        protected RadioButtonList rblIpList;
        string language;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || Session["UserType"].ToString().Trim() != "0")
            {
                Response.Redirect("~/Login.aspx");
            }
            
            language = Utilities.InitLanguage();
            // Runs on postbacks too, so the XP hint is shown or hidden again on every request.
            CheckOperatingSystem();

            // The path box is disabled on every request, so the user edits only the server
            // address.
            txtVodPath.Enabled = false;
            // Runs only on the first load; on postbacks view state keeps the texts and list items,
            // so the IP list is not filled twice.
            if (!this.Page.IsPostBack)
            {
                ShowText(language);
                LoadData();
                LoadIPAddress();
            }
        }
        private void ShowText(string userlanguage)
        {
            lblServerSettings.Text = ResourceManager.GetString("ServerSettings", userlanguage);
            lblReplayServerConfig.Text = ResourceManager.GetString("ReplayServerConfiguration", userlanguage);
            lbl_VodServer.Text = ResourceManager.GetString("VodServer", userlanguage);
            lbl_VodPath.Text = ResourceManager.GetString("VodPath", userlanguage);
            lblPathHint.Text = ResourceManager.GetString("PathHint", userlanguage);
            lblSelectIPAddress.Text = ResourceManager.GetString("SelectIP", userlanguage);
            btnSubmit.Text = ResourceManager.GetString("Submit", userlanguage);
            rfvVodServer.ErrorMessage = ResourceManager.GetString("NullVodServer", userlanguage);
            hlkIPAddress.Text = ResourceManager.GetString("SelectIP", userlanguage);
        }
        /// <summary>
        /// Compares the reported name exactly with "Windows XP". On a match it disables the server
        /// box and the submit button and shows the hint image and text; otherwise both hint
        /// controls are hidden.
        /// </summary>
        private void CheckOperatingSystem()
        {
            GetSystemInfo os = new GetSystemInfo();
            if (os.GetOperationSystemInName() == "Windows XP")
            {
                txtVodServer.Enabled = false;
                btnSubmit.Enabled = false;
                img_XPLimitHint.ImageUrl = "../images/dot5.gif";
                img_XPLimitHint.Visible = true;
                lbl_XPLimitHint.Visible = true;
                lbl_XPLimitHint.Text = ResourceManager.GetString("XPLimitHint", language);
            }
            else
            {
                img_XPLimitHint.Visible = false;
                lbl_XPLimitHint.Visible = false;
            }
        }
        private void LoadIPAddress()
        {
            // Uses every address the host name resolves to, which may include IPv6 entries. Each
            // address becomes one radio item, with the same string as both text and value.
            IPAddress[] ipList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            for (int i = 0; i < ipList.Length; i++)
            {
                rblIpList.Items.Add(new ListItem(ipList[i].ToString(), ipList[i].ToString()));
            }
        }
        private void LoadData()
        {
            SysSettingBLL sysSetBll = new SysSettingBLL();
            TSysSetting model = new TSysSetting();

            // The new TSysSetting is replaced by the stored settings. A null result clears both
            // boxes, and each null field clears only its own box.
            model = sysSetBll.GetVodSettings();
            if (model != null)
            {
                if (model.Vodip == null)
                {
                    txtVodServer.Text = string.Empty;
                }
                else
                {
                    txtVodServer.Text = model.Vodip;
                }
                if (model.VodPath == null)
                {
                    txtVodPath.Text = string.Empty;
                }
                else
                {
                    txtVodPath.Text = model.VodPath;
                }
            }
            else
            {
                txtVodServer.Text = string.Empty;
                txtVodPath.Text = string.Empty;
            }
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Any exception from the save shows the AddFail text; the exception itself is
            // discarded.
            try
            {
                SysSettingBLL sysSetBll = new SysSettingBLL();
                sysSetBll.SetReplayServer(txtVodServer.Text.Trim(), txtVodPath.Text.Trim());
                lblHint.Text = ResourceManager.GetString("AddSuccess", language);
            }
            catch
            {
                lblHint.Text = ResourceManager.GetString("AddFail", language);
            }
        }
        protected void rblIpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen address text into the server box; nothing is saved until submit.
            txtVodServer.Text = rblIpList.SelectedItem.ToString();
        }
        protected void ibtShut_Click(object sender, ImageClickEventArgs e)
        {
           
        }
    }
}
