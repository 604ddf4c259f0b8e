/*
 * Shows a progress message while services are being operated on and polls their state from a timer
 * tick inside an UpdatePanel. When SupervServicesBLL reports StateFlag 1 and DoFlag -1, the page
 * shows the success text and registers a script that clicks a button in the parent window. The
 * flag query parameter decides which button is clicked.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SuperVComponents;
using System.Data;

namespace QuariVia.Settings
{
    public class Waiting : System.Web.UI.Page
    {
        private string language;
        private int flag;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.Timer timerFiveSeconds;
        protected UpdatePanel UpdatePanel1;
        protected Label lblProgress;
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            // The flag query parameter must be present and numeric; it is read again on every tick
            // postback.
            flag = int.Parse(Request.QueryString["flag"].ToString());
            Page.Culture = language;
            Page.UICulture = language;
            if (!Page.IsPostBack)
            {
                lblProgress.Text = SuperVComponents.ResourceManager.GetString("OperatingServicesHint", language);
            }
        }
        protected void timerFiveSeconds_Tick(object sender, EventArgs e)
        {
            BLL.SupervServicesBLL svsBLL = new BLL.SupervServicesBLL();
            Model.SupervServices svsModel = new Model.SupervServices();
            svsModel = svsBLL.GetServicesState();
            // Until both values match, a tick leaves the page unchanged.
            if (svsModel.StateFlag == 1 && svsModel.DoFlag == -1)
            {
                lblProgress.Text = SuperVComponents.ResourceManager.GetString("ServicesOperatingSuccess", language);
                ShutModalPopup(flag);
            }
        }
        protected void ShutModalPopup(int flag)
        {
            // Flag 1 targets the button inside the services-manage control; any other value
            // targets the one inside the cascade-server control.
            if (flag == 1)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_ServicesManageControl1_lbtOK').click();", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_CascadeServerConfigControl1_lbtOK').click();", true);
            }
        }
    }
}
