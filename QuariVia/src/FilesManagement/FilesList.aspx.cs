/*
 * Lists the files uploaded for one meeting room and lets the user download or play them. Every
 * request reads its context from the query string (userID, roomID, language, userType, port).
 * Every redirect rebuilds a URL from those same five values, so the context carries over when the
 * user moves between pages. Page_Load sets the page culture and shows the upload, my-files and
 * manage links only for userType "0" or "1". On the first request it binds the DataList and
 * localizes its header and download links. Downloads are limited by IsInFolder to the meeting's
 * folder under UploadFiles.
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
using SuperVComponents;
using BLL;

namespace QuariVia.FilesManagement
{
    public class FilesList : System.Web.UI.Page
    {
        /// <summary>
        /// URL-encoded user ID, ready to be placed back into the query strings of the redirects
        /// below.
        /// </summary>
        private string userID;
        private string meetingID;
        /// <summary>
        /// language is the server culture name derived from the language parameter; cslanguage
        /// keeps the raw parameter so redirects pass it on unchanged.
        /// </summary>
        private string language, cslanguage, userType;
        /// <summary>
        /// Port passed on to every redirect; a value of "0" is replaced by the port this request
        /// arrived on.
        /// </summary>
        private string transPort;

        protected HtmlForm form1;
        protected Image img_Upload;
        protected LinkButton lbt_Upload;
        protected Image img_MyFiles;
        protected LinkButton lbt_MyFiles;
        protected LinkButton lbt_Refresh;
        protected Image img_Manage;
        protected LinkButton lbt_ManageFiles;
        protected DataList dl_FilesList;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The userID and language parameters must be present, because ToString is called on
            // them directly; the other three are taken as given and may be null.
            userID = Server.UrlEncode(Request.QueryString["userID"].ToString());
            meetingID = Request.QueryString["roomID"];
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            cslanguage = Request.QueryString["language"].ToString();
            userType = Request.QueryString["userType"];
            transPort = Request.QueryString["port"];

            // Setting Culture and UICulture here makes later parsing and formatting, such as in
            // GetTimeString, follow the requested language.
            this.Page.Culture = language;
            this.Page.UICulture = language;

            // A port of "0" is swapped for the SERVER_PORT server variable, so redirects carry a
            // real port number.
            if (transPort == "0")
            {
                transPort = Request.ServerVariables["SERVER_PORT"];
            }

            // Set on every request, postbacks included, so the links' visibility always follows
            // the current userType parameter.
            if (userType == "0" || userType == "1")
            {
                this.lbt_ManageFiles.Visible = true;
                this.img_Manage.Visible = true;
                this.img_Manage.ImageUrl = "../images/BT_guanli.gif";
                this.lbt_Upload.Visible = true;
                this.img_Upload.Visible = true;
                this.img_Upload.ImageUrl = "../images/BT_shangchuan.gif";
                this.lbt_MyFiles.Visible = true;
                this.img_MyFiles.Visible = true;
                this.img_MyFiles.ImageUrl = "../images/BT_myfile.gif";
            }
            else
            {
                this.lbt_ManageFiles.Visible = false;
                this.img_Manage.Visible = false;
                this.lbt_MyFiles.Visible = false;
                this.img_MyFiles.Visible = false;
                this.lbt_Upload.Visible = false;
                this.img_Upload.Visible = false;
            }

            // Order matters here: the header labels and download links that ShowFilesListTitle
            // looks up exist only after Data_Bind has built the DataList's controls.
            if (!Page.IsPostBack)
            {
                ShowText(language);
                Data_Bind();
                ShowFilesListTitle(language);
            }
        }

        /// <summary>
        /// 显示页面文本
        /// </summary>
        private void ShowText(string userlanguage)
        {
            this.lbt_Upload.Text = ResourceManager.GetString("Upload", userlanguage);
            this.lbt_MyFiles.Text = ResourceManager.GetString("MyFiles", userlanguage);
            this.lbt_ManageFiles.Text = ResourceManager.GetString("ManageFiles", userlanguage);
            this.lbt_Refresh.Text = ResourceManager.GetString("Refresh", userlanguage);
        }

        /// <summary>
        /// 显示列表标题
        /// </summary>
        private void ShowFilesListTitle(string userlanguage)
        {
            // Controls[0] is taken as the header item that holds the column caption labels, and it
            // exists only after DataBind.
            Label FileType = (Label)dl_FilesList.Controls[0].FindControl("lbl_FileType");
            FileType.Text = ResourceManager.GetString("FileType", userlanguage);

            Label FileName = (Label)dl_FilesList.Controls[0].FindControl("lbl_FileName");
            FileName.Text = ResourceManager.GetString("FileName", userlanguage);

            Label FileLength = (Label)dl_FilesList.Controls[0].FindControl("lbl_FileLength");
            FileLength.Text = ResourceManager.GetString("FileLength", userlanguage);

            Label UploadUser = (Label)dl_FilesList.Controls[0].FindControl("lbl_UploadUser");
            UploadUser.Text = ResourceManager.GetString("UploadUser", userlanguage);

            Label UploadTime = (Label)dl_FilesList.Controls[0].FindControl("lbl_UploadTime");
            UploadTime.Text = ResourceManager.GetString("UploadTime", userlanguage);

            Label Download = (Label)dl_FilesList.Controls[0].FindControl("lbl_Download");
            Download.Text = ResourceManager.GetString("Download", userlanguage);

            Label Play = (Label)dl_FilesList.Controls[0].FindControl("lbl_Play");
            Play.Text = ResourceManager.GetString("Play", userlanguage);

            // Each bound row's download link gets its text here, because the item templates are
            // created by DataBind, not by ShowText.
            for (int i = 0; i < dl_FilesList.Items.Count; i++)
            {
                LinkButton lbt_Download = (LinkButton)dl_FilesList.Items[i].FindControl("lbt_Download");
                lbt_Download.Text = ResourceManager.GetString("Download", language);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void Data_Bind()
        {
            FilesBLL FilesBLL = new FilesBLL();
            // roomID must parse as an int; a missing or non-numeric value throws here.
            dl_FilesList.DataSource = FilesBLL.GetFilesListForAdmin(int.Parse(meetingID));

            //绑定数据
            dl_FilesList.DataBind();
        }

        /// <summary>
        /// 文件下载和媒体文件播放
        /// </summary>
        protected void dl_FilesList_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // Full server path of the chosen file, built from the meeting folder plus the file
            // name in CommandArgument.
            string filePathName1 = Server.MapPath("../UploadFiles/" + meetingID + "/" + e.CommandArgument.ToString());
            //判断下载还是播放，如果是下载，则点击下载按钮时产生传入参数为字符串"Download"；如不是则是播放：字符串"Play"
            if (e.CommandName == "Download")
            {
                try
                {
                    string meetingFolder = Server.MapPath("../UploadFiles/" + meetingID);
                    // Two containment checks: the meeting folder must lie under UploadFiles, and
                    // the file must lie under the meeting folder. Either failure becomes a
                    // FileNotFoundException, so it takes the same catch path as any other error.
                    if (!IsInFolder(meetingFolder, Server.MapPath("../UploadFiles/")) || !IsInFolder(filePathName1, meetingFolder))
                    {
                        throw new FileNotFoundException();
                    }
                    FileInfo fileInfo = new FileInfo(filePathName1);
                    String fileName = System.IO.Path.GetFileName(filePathName1);
                    Response.Clear();
                    Response.ClearHeaders();
                    // Output is unbuffered and Content-Length is taken from FileInfo, so the file
                    // is written straight to the response with its size declared.
                    Response.BufferOutput = false;
                    Response.ContentType = "application/octet-stream";
                    //文件名按UTF-8编码
                    Response.AppendHeader("Content-disposition", "attachment;filename=" + HttpUtility.UrlEncode(fileName, System.Text.Encoding.UTF8));
                    Response.AddHeader("Content-Length", fileInfo.Length.ToString());
                    Response.WriteFile(filePathName1);
                    Response.Flush();
                    Response.End();
                }
                catch
                {
                    // Any failure returns to this list with the same five parameters instead of
                    // showing an error.
                    Response.Redirect("FilesList.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
                }
            }
            // Play routing: userType "0" or "1" goes to SwfShare.aspx for names containing ".swf"
            // after the first character, and to MediaShare.aspx otherwise. Other user types go to
            // SwfPlay.aspx in both cases. Because the test is IndexOf > 0, "clip.swf" (index 4)
            // matches, while a name starting with ".swf" does not.
            if (e.CommandName == "Play")
            {
                if (userType == "0" || userType == "1")
                {
                    if (e.CommandArgument.ToString().IndexOf(".swf") > 0)
                    {
                        Response.Redirect("SwfShare.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&mediaFile=" + e.CommandArgument.ToString() + "&port=" + transPort);
                    }
                    else
                    {
                        Response.Redirect("MediaShare.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&mediaFile=" + e.CommandArgument.ToString() + "&port=" + transPort);
                    }
                }
                else
                {
                    if (e.CommandArgument.ToString().IndexOf(".swf") > 0)
                    {
                        Response.Redirect("SwfPlay.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&mediaFile=" + e.CommandArgument.ToString() + "&port=" + transPort);
                    }
                    else
                    {
                        Response.Redirect("SwfPlay.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&mediaFile=" + e.CommandArgument.ToString() + "&port=" + transPort);
                    }                
                }
            }
        }

        /// <summary>
        /// 转到上传页
        /// </summary>
        protected void lbt_Upload_Click(object sender, EventArgs e)
        {
            // Each navigation link passes the same five parameters on to its target page.
            Response.Redirect("FileUpload.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        /// <summary>
        /// 转到个人文件页
        /// </summary>
        protected void lbt_MyFiles_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyFiles.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        /// <summary>
        /// 转到管理页
        /// </summary>
        protected void lbt_ManageFiles_Click(object sender, EventArgs e)
        {
            Response.Redirect("FilesManage.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        /// <summary>
        /// 字符串处理,限制长度
        /// </summary>
        public string GetString(string str, int length)
        {
            // Cuts the string to length characters and appends "..."; for example,
            // "meeting-notes.doc" with length 7 gives "meeting...". A string no longer than length
            // is returned unchanged, and str must not be null.
            if (str.Length > length)
            {
                return str.Substring(0, length) + "...";
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// 时间格式处理
        /// </summary>
        public string GetTimeString(string strTime)
        {
            // Parses under the culture set in Page_Load and rewrites the value in a fixed 24-hour
            // pattern, so 2:05 PM becomes 14:05:00. Unparsable input throws FormatException.
            return DateTime.Parse(strTime).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 按钮状态控制
        /// </summary>
        public bool GetButtonState(string fileID)
        {
            string fileType;
            // Types are compared exactly and without a dot, so "mp3" matches while "MP3" or ".mp3"
            // do not.
            string[] fileArry = new string[]
                {
                    "wma",
                    "wmv",
                    "wav",
                    "mp3",
                    "avi",
                    "rmvb",
                    "rm",
                    "swf",
                    "flv",
                    "mpeg",
                    "asf"
                };
            FilesBLL filesBLL = new FilesBLL();
            // fileID must parse as an int, and each call makes its own FilesBLL lookup.
            fileType = filesBLL.GetFileType(int.Parse(fileID));
            if (StrInArray(fileType, fileArry))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 按钮图片控制
        /// </summary>
        public string GetButtonImage(string fileID)
        {
            string fileType;
            string[] fileArry = new string[]
                {
                    "wma",
                    "wmv",
                    "wav",
                    "mp3",
                    "avi",
                    "rmvb",
                    "rm",
                    "swf",
                    "flv",
                    "mpeg",
                    "asf"
                };
            FilesBLL filesBLL = new FilesBLL();
            fileType = filesBLL.GetFileType(int.Parse(fileID));
            // Uses the same media list as GetButtonState: media.gif for a listed type and
            // media1.gif otherwise.
            if (StrInArray(fileType, fileArry))
            {
                return "../Images/media.gif";
            }
            else
            {
                return "../Images/media1.gif";
            }
        }

        private bool IsInFolder(string path, string folder)
        {
            // Both sides go through Path.GetFullPath, so ".." segments are resolved before
            // comparing, and the folder gets exactly one trailing separator. For example, folder
            // "D:\web\UploadFiles" becomes "D:\web\UploadFiles\", which matches
            // "D:\web\UploadFiles\12\a.doc" but not "D:\web\UploadFiles2\a.doc". The comparison
            // ignores case.
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        private bool StrInArray(string str, string[] strarry)
        {
            // A null value, or a null or empty array, gives false. Null entries are skipped, and
            // matches use case-sensitive ordinal equality.
            if (str == null)
                return false;
            if (strarry == null || strarry.Length == 0)
                return false;
            for (int i = 0; i < strarry.Length; i++)
            {
                if (strarry[i] == null)
                    continue;
                if (str == strarry[i])
                    return true;
            }
            return false;
        }

        protected void lbt_Refresh_Click(object sender, EventArgs e)
        {
            // Redirecting to this same page, rather than rebinding in place, makes the next
            // request a first load, which rebinds the list and its captions.
            Response.Redirect("FilesList.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }
    }
}
