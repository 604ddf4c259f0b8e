/*
 * Prepares a media player page from query-string values: room, user, file, language, user type,
 * port and sharing flags. It builds an absolute http URL to the file under UploadFiles/{roomID}/,
 * pointing to the .flv file with the same base name for anything other than .flv or .swf. That
 * URL, a visibility style and the localized button labels are exposed as public fields. In sharing
 * mode, the page hides the back button and shows a title naming the sharer. The back button
 * returns to FilesList.aspx with the same parameters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.FilesManagement
{
    public partial class SwfPlay : System.Web.UI.Page
    {
        /// <summary>
        /// These public fields are set by Page_Load and ShowText. ShowText runs only on the first
        /// load, so the five label fields are null on postbacks.
        /// </summary>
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

        //for file sharing
        //0 or null: host presenting, 1: normal user presenting in the file sharing mode     
        string shareFlag;

        //get sharer name
        string sharer;

        //transport port
        private string transPort;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only userID is URL-decoded; the other values are used as received.
            userID = Server.UrlDecode(Request.QueryString["userID"].ToString());
            roomID = Request.QueryString["roomID"];
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            cslanguage = Request.QueryString["language"].ToString();
            mediaFile = Request.QueryString["mediaFile"];
            userType = Request.QueryString["userType"];

            shareFlag = Request.QueryString["shareFlag"];
            sharer = Request.QueryString["sharer"];

            // A port of "0" means the port this request arrived on.
            transPort = Request.QueryString["port"];
            if (transPort == "0")
            {
                transPort = Request.ServerVariables["SERVER_PORT"];
            }

            // Takes everything from the last dot on, dot included, and compares it
            // case-sensitively. "talk.wmv" gives ".wmv", so the URL ends in "talk.flv", matching
            // the file that UploadFileControl converts next to the source. A name with no dot
            // makes LastIndexOf return -1, and Substring then throws.
            fileExtension = mediaFile.Substring(mediaFile.LastIndexOf("."), (mediaFile.Length - mediaFile.LastIndexOf(".")));
            if (fileExtension != ".flv" && fileExtension != ".swf")
            {
                // ApplicationPath is "/" for an application at the site root. Otherwise it begins
                // with "/" and is joined directly before "/UploadFiles".
                if (Request.ApplicationPath != "/")
                {
                    mediaFilePath = "http://" + Request.Url.Host + ":" + transPort + Request.ApplicationPath + "/UploadFiles/" + roomID + "/" + mediaFile.Substring(0, mediaFile.LastIndexOf(".")) + ".flv";
                }
                else
                {
                    mediaFilePath = "http://" + Request.Url.Host + ":" + transPort + "/UploadFiles/" + roomID + "/" + mediaFile.Substring(0, mediaFile.LastIndexOf(".")) + ".flv";
                }
            }
            else
            {
                if (Request.ApplicationPath != "/")
                {
                    mediaFilePath = "http://" + Request.Url.Host + ":" + transPort + Request.ApplicationPath + "/UploadFiles/" + roomID + "/" + mediaFile;
                }
                else
                {
                    mediaFilePath = "http://" + Request.Url.Host + ":" + transPort + "/UploadFiles/" + roomID + "/" + mediaFile;
                }
            }

            // Only "1" selects sharing mode; null or any other value shows the normal controls.
            // sharer is HTML-encoded before it goes into the label.
            if (shareFlag == "1")
            {
                controlFlag = "visibility:hidden";
                cmd_Back.Visible = false;
                lbl_Title.Text = HttpUtility.HtmlEncode(sharer) + ResourceManager.GetString("MediaSharing", language);
                lbl_Title.Visible = true;
            }
            else
            {
                controlFlag = "visibility:visible";
                cmd_Back.Visible = true;
                lbl_Title.Visible = false;
            }

            // cmd_Back.Text survives postbacks through view state, so it is set only on the first
            // load.
            if (!this.IsPostBack)
            {
                this.ShowText(language);
            }
        }

        private void ShowText(string userlanguage)
        {
            playButtonText = ResourceManager.GetString("Play", userlanguage);
            pauseButtonText = ResourceManager.GetString("Pause", userlanguage);
            stopButtonText = ResourceManager.GetString("FlvStop", userlanguage);
            ffButtonText = ResourceManager.GetString("FF", userlanguage);
            revButtonText = ResourceManager.GetString("REV", userlanguage);
            cmd_Back.Text = ResourceManager.GetString("BackToList", userlanguage);
        }

        protected void cmd_Back_Click(object sender, EventArgs e)
        {
            // Passes the raw language code (cslanguage), not the server language. It also passes
            // the resolved port, so a request that came in with "0" goes back with the actual port
            // number.
            Response.Redirect("FilesList.aspx?userID=" + this.userID + "&roomID=" + this.roomID + "&language=" + this.cslanguage + "&userType=" + userType + "&port=" + transPort);
        }
    }
}
