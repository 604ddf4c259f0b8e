/*
 * Shows localized setup instructions for a client component and serves its installer as a file
 * download. The meetingId query value is kept so the check link can pass it on to CheckOS.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;

using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class SetupOcxControl : System.Web.UI.UserControl
    {
        string language;
        string meetingId;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            // meetingId must be present in the query string; it is needed only by lbtCheck_Click.
            meetingId = Request.QueryString["meetingId"].ToString();
            
            if (!this.Page.IsPostBack)
            {
                ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {
            this.lblTitle.Text = SuperVComponents.ResourceManager.GetString("SetupGuide", userlanguage);
            this.lblHint1.Text = SuperVComponents.ResourceManager.GetString("Hint1", userlanguage);
            this.lblHint2.Text = SuperVComponents.ResourceManager.GetString("Hint2", userlanguage);
            this.lblHint3.Text = SuperVComponents.ResourceManager.GetString("Hint3", userlanguage);
            this.lblHint4.Text = SuperVComponents.ResourceManager.GetString("Hint4", userlanguage);
            this.lblHint5.Text = SuperVComponents.ResourceManager.GetString("Hint5", userlanguage);
            this.lbtDownload.Text = SuperVComponents.ResourceManager.GetString("InstallComponent", userlanguage);
        }     

        protected void lbtDownload_Click(object sender, EventArgs e)
        {
            string fContent = Server.MapPath("~/installocx6.exe");
            FileInfo FInfo = new FileInfo(fContent);
            string filename = Path.GetFileName(fContent);
            // Clearing buffered output and headers makes the response carry only the installer
            // bytes; Response.End then stops any page markup from being appended.
            Response.Clear();
            Response.ClearHeaders();
            Response.BufferOutput = false;
            Response.ContentType = "application/octet-stream";
            // The file name is UTF-8 URL-encoded so non-ASCII names survive in the header.
            Response.AppendHeader("Content-disposition", "attachment;filename=" + HttpUtility.UrlEncode(filename, System.Text.Encoding.UTF8));
            // Content-Length comes from the file on disk, letting the browser show download
            // progress.
            Response.AddHeader("Content-Length",FInfo.Length.ToString());
            Response.WriteFile(fContent);
            Response.Flush();
            Response.End();
        }

        protected void lbtCheck_Click(object sender, EventArgs e)
        {
            // Server.Transfer runs CheckOS.aspx within this same request, so the browser's address
            // does not change.
            Server.Transfer("CheckOS.aspx?meetingId=" + meetingId);
        }
    }
}
