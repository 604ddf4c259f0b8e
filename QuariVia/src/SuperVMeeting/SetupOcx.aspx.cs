/*
 * Setup guide page that lets the user download an installer and then continue into a meeting room.
 * Page_Load requires meetingId and throughFirewall in the request and localizes the texts only
 * when the request is not a postback. lbtDownload streams installocx6.exe from the application
 * root as an attachment. lbtCheck transfers to the direct-entry or the normal room page, depending
 * on the session's DirectFlag, and passes both values on.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Web.Security;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.SuperVMeeting {
    public partial class SetupOcx : System.Web.UI.Page {        
        private string language;
        private string meetingId;
        private int throughFirewall;

        protected void Page_Load(object sender, EventArgs e) {

            language = Utilities.InitLanguage();
            meetingId = Request.QueryString["meetingId"].ToString();
            // Request[...] searches the query string, form, cookies and server variables; the
            // value must parse as an int.
            throughFirewall = int.Parse(Request["throughFirewall"].ToString());

            if (!this.IsPostBack)
            {
                ShowText(language);                
            }
        }

        private void ShowText(string userlanguage)
        {
            lblTitle.Text = ResourceManager.GetString("SetupGuide", userlanguage);
            lblHint1.Text = ResourceManager.GetString("Hint1", userlanguage);
            lblHint2.Text = ResourceManager.GetString("Hint2", userlanguage);
            lblHint3.Text = ResourceManager.GetString("Hint3", userlanguage);
            lblHint4.Text = ResourceManager.GetString("Hint4", userlanguage);
            lblHint5.Text = ResourceManager.GetString("Hint5", userlanguage);
            lbtDownload.Text = ResourceManager.GetString("InstallComponent", userlanguage);
        }

        protected void lbtDownload_Click(object sender, EventArgs e)
        {
            string serverFilePath = Server.MapPath("~/installocx6.exe");

            FileInfo downloadFile = new FileInfo(serverFilePath);
            string downFileName = Path.GetFileName(serverFilePath);

            //增加头信息，为"文件下载/另存为"对话框指定默认文件名 
            Response.Clear();
            Response.ClearHeaders();
            // With buffering off, the file is sent as it is written; Content-Length lets the
            // browser show progress.
            Response.BufferOutput = false;
            Response.ContentType = "application/octet-stream";
            // The name is URL-encoded as UTF-8, e.g. a space becomes +; installocx6.exe comes out
            // unchanged.
            Response.AppendHeader("Content-disposition", "attachment;filename=" + HttpUtility.UrlEncode(downFileName, System.Text.Encoding.UTF8));
            Response.AddHeader("Content-Length", downloadFile.Length.ToString());

            // 把文件流发送到客户端 
            Response.WriteFile(serverFilePath);
            Response.Flush(); //输出流  
            Response.End(); //停止当前文件的执行，但必须是在Response.Flush()方法的后面
        }

        protected void lbtCheck_Click(object sender, EventArgs e)
        {
            // Server.Transfer keeps the browser URL. DirectFlag must be in the session, and only
            // the exact value "Direct" selects DirectEnterRoom.aspx.
            Server.Transfer((Session["DirectFlag"].ToString() == "Direct" ? "~/TorleTroMeeting/DirectEnterRoom.aspx?" : "EnterRoom.aspx?") + "meetingId=" + meetingId + "&throughFirewall=" + throughFirewall);
        }
    }
}
