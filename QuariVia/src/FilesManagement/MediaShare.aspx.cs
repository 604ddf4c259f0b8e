/*
 * Plays a shared media file for a meeting room. Page_Load reads the query, maps the requested name
 * to the .flv copy that FileUpload writes for converted media, and builds an absolute URL under
 * UploadFiles for the markup. It also fills the localized player button texts into public fields.
 * Both buttons answer by writing a script that assigns a marker string to document.title; Back
 * then continues to the file list with the same query values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents ;

namespace QuariVia.FilesManagement
{
    public partial class MediaShare : System.Web.UI.Page
    {
        public string mediaFilePath;
        public string controlFlag;
        public string playButtonText;
        public string pauseButtonText;
        public string stopButtonText;
        public string ffButtonText;
        public string revButtonText;

        private string roomID;
        private string userID;
        private string mediaFile;
        private string userType;
        private string fileExtension;

        private string language;
        private string cslanguage;
        private string transPort;

        protected void Page_Load(object sender, EventArgs e)
        {
            userID = Server.UrlDecode(Request.QueryString["userID"].ToString());
            roomID = Request.QueryString["roomID"];
            
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            cslanguage = Request.QueryString["language"].ToString();

            mediaFile = Request.QueryString["mediaFile"];
            userType = Request.QueryString["userType"];
            transPort = Request.QueryString["port"];

            this.Page.Culture = language;
            this.Page.UICulture = language;

            // A port value of "0" means the port this request arrived on; it is used both in the
            // media URL and in the Back transfer.
            if (transPort == "0")
            {
                transPort = Request.ServerVariables["SERVER_PORT"];
            }

            //判断文件。如果文件不是flv或swf类型，则播放时选用flv格式的文件
            fileExtension = mediaFile.Substring(mediaFile.LastIndexOf("."), mediaFile.Length - mediaFile.LastIndexOf("."));
            // fileExtension includes the dot and is compared case-sensitively. Any extension other
            // than .flv or .swf is swapped for .flv, so meeting.wmv becomes meeting.flv. A name
            // without a dot makes LastIndexOf return -1, and Substring then throws.
            if((fileExtension != ".flv")&&(fileExtension != ".swf"))
            {
                mediaFile = mediaFile.Substring(0, mediaFile.LastIndexOf(".")) + ".flv";                   
            }

            //考虑虚拟目录问题，如果应用程序是根目录，则使用一套路径
            //如果应用程序在虚拟目录，则使用另一套路径
            if (Request.ApplicationPath!= "/")
            {
                mediaFilePath = "http://" + Request.Url.Host + ":" + transPort + Request.ApplicationPath + "/UploadFiles/" + roomID + "/" + mediaFile;
            }
            else
            {
                mediaFilePath = "http://" + Request.Url.Host + ":" + transPort + "/UploadFiles/" + roomID + "/" + mediaFile;
            }

            ShowText(language);
        }

        private void ShowText(string userlanguage)
        {
            playButtonText = ResourceManager.GetString("Play", userlanguage);
            pauseButtonText = ResourceManager.GetString("Pause", userlanguage);
            stopButtonText = ResourceManager.GetString("FlvStop", userlanguage);
            ffButtonText = ResourceManager.GetString("FF", userlanguage);
            revButtonText = ResourceManager.GetString("REV", userlanguage);

            cmd_Share.Text = ResourceManager.GetString("Synchron", userlanguage);
            cmd_Back.Text = ResourceManager.GetString("BackToList", userlanguage);            
        }

        protected void cmd_Back_Click(object sender, EventArgs e)
        {           
            string title = "exitShare()";
            
            // The title is set to the text exitShare(); the script only assigns it and does not
            // call it.
            Response.Write("<script>window.document.title='" + title + "';</script>");
            Server.Transfer("FilesList.aspx?userID=" + userID + "&roomID=" + roomID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        protected void cmd_Share_Click(object sender, EventArgs e)
        {
            // The disabled state is kept in view state, so the button stays off on the returned
            // page. The title carries syncPlay() followed directly by the JavaScript-encoded file
            // name, for example syncPlay()talk.flv.
            cmd_Share.Enabled = false;
            string title = "syncPlay()" + HttpUtility.JavaScriptStringEncode(mediaFile);
            Response.Write("<script>window.document.title='" + title + "';</script>");         
        }

        private string Port()
        {
            string url = Request.Url.ToString();
            url = url.Replace("http://", "");

            string serverPort;
            if (url.IndexOf(":") > 0)
            {
                int port = url.IndexOf(":");
                int slash = url.IndexOf("/");
                serverPort = url.Substring(port + 1, slash - port - 1);
            }
            else
                serverPort = Request.ServerVariables["SERVER_PORT"];

            return serverPort;
        }
    }
}
