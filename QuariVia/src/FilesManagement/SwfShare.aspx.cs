/*
 * Serves a player page for one file in a meeting room's upload folder. Page_Load reads the user,
 * room, language, file, user type and port from the query string. It replaces any extension other
 * than .flv or .swf with .flv and builds the absolute file URL into mediaFilePath, which the
 * markup reads along with the localized button captions. The Synchron button writes a script that
 * sets the window title to "syncPlay()" followed by the file name. The back button sets the title
 * to "exitShare()" and then transfers to FilesList.aspx with the same query values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using SuperVComponents;

namespace QuariVia.FilesManagement
{
    public partial class SwfShare : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Button cmd_Share;
        protected System.Web.UI.WebControls.Button cmd_Back;

        /// <summary>
        /// Public so the page markup can embed the file URL built in Page_Load.
        /// </summary>
        public string mediaFilePath;
        //屏幕共享状态
        public string controlFlag;
        public string playButtonText;
        public string pauseButtonText;
        public string stopButtonText;
        public string ffButtonText;
        public string revButtonText;
        
        private string roomID;
        private string userID;
        private string mediaFile;
        //个人客户端或会议室内客户端
        private string userType;
        //存储文件扩展名
        private string fileExtension;
        //界面语言
        private string language;
        //列表页语言
        private string cslanguage;
        //端口
        private string transPort;

        protected void Page_Load(object sender, EventArgs e)
        {
            // userID and language are required, because calling ToString on a missing query value
            // throws a NullReferenceException.
            userID = Server.UrlDecode(Request.QueryString["userID"].ToString());
            roomID = Request.QueryString["roomID"];
            // The converted value selects resource strings on this page, while the raw value kept
            // in cslanguage is forwarded unchanged to the list page.
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            cslanguage = Request.QueryString["language"].ToString();
            mediaFile = Request.QueryString["mediaFile"];
            userType = Request.QueryString["userType"];
            transPort = Request.QueryString["port"];

            // A port of "0" means the port this request arrived on.
            if (transPort == "0")
            {
                transPort = Request.ServerVariables["SERVER_PORT"];
            }

            // Takes everything from the last dot to the end, dot included, so "a.b.mp4" yields
            // ".mp4". A name with no dot makes LastIndexOf return -1, and Substring then throws.
            fileExtension = mediaFile.Substring(mediaFile.LastIndexOf("."),
            mediaFile.Length - mediaFile.LastIndexOf("."));

            //播放器打开swf文件时没有任何提示会导致控件across域调用失败（无法获取服务器数据）
            //这时获取同名的flv文件转换为相对路径
            if ((fileExtension != ".flv") & (fileExtension != ".swf"))
            {
                // The comparison is case-sensitive, so "clip.FLV" and "clip.mp4" both become
                // "clip.flv".
                mediaFile = mediaFile.Substring(0, mediaFile.LastIndexOf(".")) + ".flv";
            }

            //构造文件相对路径
            //判断前部署名不为"/",拼接时补加部署名
            if (Request.ApplicationPath != "/")
            {
                mediaFilePath = "http://" + Request.Url.Host + ":" + 
                                transPort + Request.ApplicationPath + "/UploadFiles/" + 
                                roomID + "/" + mediaFile;
            }
            else
            {
                mediaFilePath = "http://" + Request.Url.Host + ":" +
                    transPort + "/UploadFiles/" + roomID + "/" + mediaFile;
            }

            // Runs on every request, postbacks included, so the captions and mediaFilePath are
            // rebuilt each time.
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
            string str = "exitShare()";
            Response.Write("<script>window.document.title='" + str + "';</script>");
            Server.Transfer
                   (
                       "FilesList.aspx?userID=" + userID +
                       "&roomID=" + roomID +
                       "&language=" + cslanguage +
                       "&userType=" + userType + "&port=" + transPort
                   );
        }

        protected void cmd_Share_Click(object sender, EventArgs e)
        {
            cmd_Share.Enabled = false;
            string strq = "syncPlay()" + HttpUtility.JavaScriptStringEncode(mediaFile);
            // JavaScriptStringEncode escapes quotes and backslashes in the file name so it stays
            // inside the single-quoted title literal, and for x.flv the title becomes
            // syncPlay()x.flv.
            Response.Write("<script>window.document.title='" + strq + "';</script>");
        }

        /// <summary>
        /// 获取当前访问端口
        /// </summary>
        /// <returns></returns>
        private string Port()
        {
            string aspxUrl = Request.Url.ToString();
            aspxUrl = aspxUrl.Replace("http://", "");
            //取得用户访问地址中“:”所在位置
            
            string strPort;
            // Once the scheme is removed, the port is the text between the first ':' and the first
            // '/', so "h:8080/app/p.aspx" gives "8080". Without a ':' the server port is returned.
            if (aspxUrl.IndexOf(":") > 0)
            {
                int ipos1 = aspxUrl.IndexOf(":");
                int ipos2 = aspxUrl.IndexOf("/");
                strPort = aspxUrl.Substring(ipos1 + 1, ipos2 - ipos1 - 1);
            }
            else
            {
                strPort = Request.ServerVariables["SERVER_PORT"];
            }
            return strPort;
        }
    }
}
