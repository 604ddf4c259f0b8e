/*
 * Uploads one file into UploadFiles/{meeting}/{user}/ and records it through FilesBLL. Page_Load
 * keeps the query values (user, room, language, user type, port) that every redirect back to
 * FilesList.aspx passes on. The upload click works in order: it checks the folder stays inside
 * UploadFiles, creates the directories, cleans the name, checks the extension and size, writes the
 * database record, saves the file, converts audio and video to .flv where needed, then redirects.
 * Each rejection sets lbl_Hint and returns before the record or file is written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;
using System.Web.Configuration ;
using System.IO ;
using Model;

namespace QuariVia.FilesManagement
{
    public partial class FileUpload : System.Web.UI.Page
    {
        private string userID;
        private string meetingID;

        private string language;
        private string cslanguage;
        private string userType;
        private string transPort;

        protected void Page_Load(object sender, EventArgs e)
        {
            // userID is URL-decoded because it becomes a folder name; calling ToString on a
            // missing language parameter throws.
            userID = Server.UrlDecode(Request.QueryString["userID"].ToString()) ;
            meetingID = Request.QueryString["roomID"];

            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            cslanguage = Request.QueryString["language"].ToString();

            userType = Request.QueryString["userType"];
            transPort = Request.QueryString["port"];

            this.Page.Culture = language;
            this.Page.UICulture = language;
            
            // A port value of "0" means the port this request arrived on; the resolved value is
            // forwarded in every redirect URL.
            if(transPort =="0")
            {
                transPort = Request.ServerVariables["SERVER_PORT"];
            }

            if (!this.Page.IsPostBack)
            {
                // Texts are set only on first load and kept across postbacks by view state.
                ShowText(language);               
            }
        }

        private void ShowText(string userlanguage)
        {
            chk_IfCover.Text = ResourceManager.GetString("IfCover", userlanguage);
            cmd_FileUpload.Text = ResourceManager.GetString("Upload",userlanguage) ;
            cmd_Back.Text = ResourceManager.GetString("Back", userlanguage);
            lbl_FileType.Text = ResourceManager.GetString("UploadHint", userlanguage);
            lbl_Uploading.Text = ResourceManager.GetString("Uploading", userlanguage);
        }

        protected void cmd_FileUpload_Click(object sender, EventArgs e)
        {
            //允许的文件类型
            string[] allowedContentTypes = { "doc", "xls", "ppt", "pdf", "docx", "xlsx", "pptx", "bmp", "jpg", "jpeg",
                                  "txt", "rar","zip","wma","wmv","wav","mp3","avi","rmvb","rm","swf","gif",
                                  "png","flv","ini","mpeg","asf"} ;

            //所有的视频/音频文例类型
            string[] mediaContentTypes = { "wma","wmv","wav","mp3","avi","rmvb","rm","swf","flv","mpeg","asf" } ;

            int IfEveryOne,SizeLimit;

            // The user folder is checked before it is created. A meeting or user ID whose ".."
            // segments resolve outside UploadFiles is refused before any directory exists.
            if (!IsInUploadFolder(this.Page.Server.MapPath("../UploadFiles/" + meetingID + "/" + userID + "/")))
            {
                lbl_Hint.Text = ResourceManager.GetString("CannotUpload", language);
                return;
            }

            //上传目录
            if (!Directory.Exists(this.Page.Server.MapPath("../UploadFiles/" + meetingID + "/")))
            {
                Directory.CreateDirectory(this.Page.Server.MapPath("../UploadFiles/" + meetingID + "/"));
            }
            
            //用户文件目录
            if (!Directory.Exists(this.Page.Server.MapPath("../UploadFiles/" + meetingID + "/" + userID + "/")))
            {
                Directory.CreateDirectory(this.Page.Server.MapPath("../UploadFiles/" + meetingID + "/" + userID + "/"));
            }

            if (this.FileUpload1.HasFile)
            {
                lbl_Hint.Text = string.Empty;
                                
                // Everything from name cleaning to the redirect runs in this try. Any exception
                // shows the client file name, the UploadFail text and the exception message in
                // lbl_Hint.
                try
                {
                    //通过FileUploader控件取得文件名
                    string fileName = FileUpload1.FileName.Replace("#","_").Replace("%","_").Replace("&","_").Replace("'","").Replace(":", "_").TrimEnd('.', ' ');
                    
                    //获取文件扩展名，判断是否是可允许的文件类型
                    string currentExtension = Path.GetExtension(fileName).Replace(".", "").ToLower() ;

                    //获取文件路径
                    string path = Server.MapPath("../UploadFiles/" + meetingID + "/" + userID + "/") + fileName;

                    // The cleaned name has #, %, & and : replaced with _, apostrophes dropped, and
                    // trailing dots and spaces trimmed, so "a#b's.doc. " becomes "a_bs.doc". The
                    // full path is then checked again so the name cannot lead out of the upload
                    // folder.
                    if (!IsInUploadFolder(path))
                    {
                        lbl_Hint.Text = ResourceManager.GetString("CannotUpload", language);
                        return;
                    }
                    
                    //如果是不允许的文件类型，则发出警告
                    if (InputHandling.StrInArray(currentExtension, QuariVia.Controls.UploadFileControl.arrDangerFileExtension))
                    {
                        // Extensions listed in UploadFileControl.arrDangerFileExtension are
                        // refused outright.
                        lbl_Hint.Text = ResourceManager.GetString("CannotUpload", language);
                        return;
                    }

                    //如果是不确定的文件类型，则重新命名为“不明文件”类型
                    else if (!InputHandling.StrInArray(currentExtension, allowedContentTypes))
                    {
                        // An extension in neither list is still accepted, but its type is recorded
                        // as "unknown". The saved file keeps its cleaned name and original
                        // extension.
                        currentExtension = "unknown";
                    }

                    //允许上传该类型的文件
                    string fileSize;
                    // Integer division picks the unit, so only sizes above 1024 KB are shown in
                    // MB. For example, 3,145,728 bytes is 3072 KB and shows as "3.00 MB", 500,000
                    // bytes shows as "488.28 KB", and exactly 1 MB shows as "1024.00 KB".
                    if (FileUpload1.PostedFile.ContentLength / 1024 > 1024)
                    {
                        double fLength = double.Parse(FileUpload1.PostedFile.ContentLength.ToString()) / 1024.0 / 1024.0;
                        fileSize = fLength.ToString("0.00") + " MB";
                    }
                    else
                    {
                        double fLength = double.Parse(FileUpload1.PostedFile.ContentLength.ToString()) / 1024.0;
                        fileSize = fLength.ToString("0.00") + " KB";
                    }

                    //检测大小是否超出规定（到SupervSetting表中读取）
                    BLL.SupervSettingsBLL bll2 = new BLL.SupervSettingsBLL();
                    SizeLimit = bll2.GetMaxFileSize();
                    // The limit compares whole megabytes after integer division. With a limit of
                    // 5, a 5.9 MB file truncates to 5 and passes; only 6 MB or more is refused.
                    if (((FileUpload1.PostedFile.ContentLength / 1024) / 1024) > SizeLimit)
                    {
                        lbl_Hint.Text = ResourceManager.GetString("BeyondLength", language) + SizeLimit + "M"; ;
                        return;
                    }

                    //调用伍槌写入数据库
                    IfEveryOne = 1;

                    // Every record added by this method has EveryOne set to 1.
                    BLL.FilesBLL bll = new BLL.FilesBLL();
                    Model.Files model = new Model.Files();

                    //已经有该文件         
                    if (File.Exists(this.Page.Server.MapPath("../UploadFiles/" + meetingID + "/" + userID + "/") + fileName))
                    {

                        //不覆盖文件
                        if (!chk_IfCover.Checked)
                        {
                            //将文件改名为XXXX+時rg秒+年月日
                            fileName = Path.GetFileNameWithoutExtension(fileName) + DateTime.Now.ToString().Replace(" ", "").Replace(":", "").Replace("-", "").Replace("/", "") + Path.GetExtension(fileName);
                            // When overwrite is not checked, the digits of DateTime.Now.ToString()
                            // (spaces, colons, dashes and slashes removed) are placed between name
                            // and extension. The digit order follows the culture set in Page_Load.
                            // The path is rebuilt so the new record and the saved file share that
                            // name.
                            path = Server.MapPath("../UploadFiles/" + meetingID + "/" + userID + "/") + fileName;
                            
                            //添加到数据库中
                            model.Meetingid = Int32.Parse(meetingID) ;
                            model.UserName = userID;
                            model.FileName = fileName;
                            model.FileLength = fileSize;
                            model.UploadTime = DateTime.Now;
                            model.FileType = currentExtension;
                            model.EveryOne = IfEveryOne;

                            bll.add(model);
                        }

                        //覆盖文件
                        else
                        {
                            // With overwrite checked, the existing record is updated with the new
                            // size instead of adding a row, and the save below replaces the file
                            // on disk.
                            bll.UpdateCoverFile(Int32.Parse(meetingID), userID, fileName, fileSize);
                        }
                    }
                    else
                    {
                        //怢加到数据库中
                        model.Meetingid = Int32.Parse(meetingID);
                        model.UserName = userID;
                        model.FileName = fileName;
                        model.FileLength = fileSize;
                        model.UploadTime = DateTime.Now;
                        model.FileType = currentExtension;
                        model.EveryOne = IfEveryOne;

                        bll.add(model);
                    }
                    
                    //保存文件到服务器
                    FileUpload1.SaveAs(path);

                    //转换视频、视频文件
                    //音频：wma/wmv/wav/mp3
                    //视频：avi/rmvb/rm/mpeg/asf
                    if (currentExtension != "flv" && currentExtension != "swf")
                    {
                        // flv and swf files are left as they are. Among the other types, only
                        // those in mediaContentTypes are converted, writing a .flv beside the
                        // uploaded file.
                        if (InputHandling.StrInArray(currentExtension, mediaContentTypes))
                        {
                            // Every ".ext" occurrence in the path is swapped, so ".../talk.mp3"
                            // becomes ".../talk.flv", the name MediaShare plays.
                            string targetPath = path.Replace("." + currentExtension, ".flv");
                            Change2Flv tryConvert = new Change2Flv();

                            if((currentExtension == "rm") || (currentExtension == "rmvb"))
                            {
                                //对于RealVideo文件采用专用命令转换
                                tryConvert.MChangeFilePhy(path, targetPath);
                            }
                            else
                            {
                                //对于其它文件采用通用命令转换
                                tryConvert.ChangeFilePhy(path, targetPath);
                            }
                        }
                    }

                    //重定项到文件列表
                    Response.Redirect("FilesList.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
                    
                }
                catch (Exception ex)
                {
                    lbl_Hint.Text = "<br/><b>Error</b><br/>" + FileUpload1.FileName + ResourceManager.GetString("UploadFail", language) + "<br/>" + ex.Message;
                }
            }
            else
            {
                // HasFile is false when no file was chosen or the posted file is empty.
                lbl_Hint.Text = ResourceManager.GetString("NoFile", language);
            }
        }

        protected void cmd_Back_Click(object sender, EventArgs e)
        {
            // Back returns to the file list with the same query values.
            Response.Redirect("FilesList.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        /// <summary>
        /// Both paths are normalised with Path.GetFullPath, so ".." segments are resolved before
        /// comparing. The base always ends in exactly one separator, so a sibling such as
        /// UploadFilesX fails the prefix test. The comparison ignores case, and the length test
        /// rejects UploadFiles itself. A meeting ID of "../bin" resolves outside the base and
        /// returns false.
        /// </summary>
        private bool IsInUploadFolder(string fullPath)
        {
            string baseDir = Path.GetFullPath(this.Page.Server.MapPath("../UploadFiles/")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(fullPath);
            return target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) && target.Length > baseDir.Length;
        }
    }
}
