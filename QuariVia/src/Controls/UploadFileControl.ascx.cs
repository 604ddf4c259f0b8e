/*
 * Handles a user's file upload for a meeting. Page_Load checks the session, reads the meeting id
 * from the query string and sets the localized labels. btnUpload_Click first makes sure the folder
 * UploadFiles/{meetingId}/{userName}/ exists. It then cleans the file name, refuses blocked
 * extensions, tags unlisted ones as "unknown" and checks the size against the configured limit.
 * Next it writes a record through FilesBLL and saves the file. Finally it converts some media
 * types to flv and tells the parent page to react.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;
using BLL;
using Model;

namespace QuariVia.Controls
{
    public partial class UploadFileControl : System.Web.UI.UserControl
    {   
        /// <summary>
        /// These three fields are filled by Page_Load on every request, postbacks included, which
        /// runs before btnUpload_Click reads them.
        /// </summary>
        private string language;
        private string userName;
        private int meetingId;
        // Types refused on upload, here and in FilesManagement/FileUpload.aspx.
        internal static readonly string[] arrDangerFileExtension = { "exe", "vbs", "js", "bat", "dll", "asp", "aspx", "html", "htm",
                                                                       "asa", "asax", "ascx", "ashx", "asmx", "axd", "cdx", "cer", "config",
                                                                       "cshtml", "vbhtml", "master", "rem", "soap", "svc", "xamlx", "xoml",
                                                                       "shtml", "shtm", "stm", "idc", "htr", "cmd", "com", "msi", "ps1",
                                                                       "wsf", "hta", "xhtml", "svg" };

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" may upload. An empty or whitespace user name also sends
            // the request to the timeout page.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == "" || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/TimeOut.aspx");
            }

            language = Utilities.InitLanguage();

            //get parameter
            meetingId = int.Parse(Request.QueryString["meetingId"].ToString());
            // userName becomes a folder name under the meeting folder, so each user's uploads are
            // kept apart.
            userName = Session["UserName"].ToString();

            // The progress panel is hidden on every load. The click handler shows it again for its
            // own request.
            panelUploadProgress.Visible = false;            
            ShowText(language);
        }

        private void ShowText(string userlanguage)
        {
            chkIfCover.Text = ResourceManager.GetString("IfCover", userlanguage);
            btnUpload.Text = ResourceManager.GetString("Upload", userlanguage);
            lblFileType.Text = ResourceManager.GetString("UploadHint", userlanguage);
            lblUploading.Text = ResourceManager.GetString("Uploading", userlanguage);
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // An extension missing from this list but not blocked is still accepted; it is just
            // recorded as "unknown".
            string[] arrValidFileExtension = {"doc", "xls", "ppt", "docx", "xlsx", "pptx", "pdf",
                                              "bmp", "jpg", "jpeg", "txt", "rar", "zip", 
                                              "wma", "wmv", "wav", "mp3", "avi", "rmvb","rm",
                                              "swf", "gif", "png", "flv", "ini", "mpeg", "asf" };

            // flv and swf are excluded by the check further down, so only the other entries here
            // are converted.
            string[] arrMediaExtension = {"wma", "wmv", "wav", "mp3", "avi", "rmvb","rm",
                                          "swf", "flv", "mpeg", "asf"};

            panelUploadProgress.Visible = true;

            // The folders are created before the HasFile check, so a click with no file still
            // creates them.
            if (!System.IO.Directory.Exists(this.Page.Server.MapPath("../UploadFiles/" + meetingId + "/")))
            {
                System.IO.Directory.CreateDirectory(this.Page.Server.MapPath("../UploadFiles/" + meetingId + "/"));
            }

            if (!System.IO.Directory.Exists(this.Page.Server.MapPath("../UploadFiles/" + meetingId + "/" + userName + "/")))
            {
                System.IO.Directory.CreateDirectory(this.Page.Server.MapPath("../UploadFiles/" + meetingId + "/" + userName + "/"));
            }
 
            if (fuUploadFile.HasFile)
            {
                // Clears any hint left from an earlier attempt.
                lblHint.Text = string.Empty;

                try
                {
                    // Replaces "#", "%", "&" and ":" with underscores, drops apostrophes and trims
                    // trailing dots and spaces. Example: "a&b's.doc. " becomes "a_bs.doc".
                    string physicalFileName = fuUploadFile.FileName.Replace("#", "_").Replace("%", "_").Replace("&", "_").Replace("'", "").Replace(":", "_").TrimEnd('.', ' ');
                    // Lower-cases the extension without its dot, so "Report.PDF" gives "pdf". A
                    // name with no extension gives an empty string.
                    string fileExtension = System.IO.Path.GetExtension(physicalFileName).Replace(".", "").ToLower();

                    string physicalSaveFileName = Server.MapPath("../UploadFiles/" + meetingId + "/" + userName + "/") + physicalFileName;  

                    // The blocked list is checked before the allowed list, and this return leaves
                    // nothing saved or recorded.
                    if (InputHandling.StrInArray(fileExtension, arrDangerFileExtension))
                    {
                        lblHint.Text = ResourceManager.GetString("CannotUpload", language);
                        return;
                    }

                    if (!(InputHandling.StrInArray(fileExtension, arrValidFileExtension)))
                    {
                        fileExtension = "unknown";
                    }

                    string postedFileSize;
                    // Integer division decides the unit. Exactly 1,048,576 bytes is 1024 KB, which
                    // is not over 1024, so it shows "1024.00 KB". 3,145,728 bytes is 3072 KB, so
                    // it shows "3.00 MB".
                    if ((fuUploadFile.PostedFile.ContentLength / 1024) > 1024)
                    {
                        double pSize = double.Parse(fuUploadFile.PostedFile.ContentLength.ToString()) / 1024 / 1024;
                        postedFileSize = pSize.ToString("0.00") + " MB";
                    }
                    else
                    {
                        double pSize = double.Parse(fuUploadFile.PostedFile.ContentLength.ToString()) / 1024;
                        postedFileSize = pSize.ToString("0.00") + " KB";
                    }

                    //validation for file length
                    SupervSettingsBLL supervSet = new SupervSettingsBLL();
                    // The limit is compared in whole MB after integer division. With a limit of
                    // 10, a 10.9 MB file counts as 10 and passes, while an 11 MB file is refused.
                    int fileSizeLimit = supervSet.GetMaxFileSize();

                    //convert to real MB
                    if ((fuUploadFile.PostedFile.ContentLength / 1024 / 1024) > fileSizeLimit)
                    {
                        lblHint.Text = ResourceManager.GetString("BeyondLength", language) + fileSizeLimit + "M";
                        return;
                    }

                    // Stored as EveryOne on each new record that this handler adds.
                    int everyOne = 1;

                    FilesBLL filesBLL = new FilesBLL();
                    Files filesModel = new Files();

                    // When a file with that name already exists and overwrite is unchecked, the
                    // new file gets a 14-digit timestamp (year to second) between the name and the
                    // extension, and a new record is added. When overwrite is checked, the
                    // existing record is updated and SaveAs replaces the file.
                    if (File.Exists(this.Page.Server.MapPath("../UploadFiles/" + meetingId + "/" + userName + "/" + physicalFileName)))
                    {
                        if (!chkIfCover.Checked)
                        {
                            physicalFileName = Path.GetFileNameWithoutExtension(physicalFileName) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "").Replace(":", "").Replace("-", "") + Path.GetExtension(physicalFileName);
                            // The save path is rebuilt because the file name has just changed.
                            physicalSaveFileName = Server.MapPath("../UploadFiles/" + meetingId + "/" + userName + "/") + physicalFileName;

                            filesModel.Meetingid = meetingId;
                            filesModel.UserName = userName;
                            filesModel.FileName = physicalFileName;
                            filesModel.FileLength = postedFileSize;
                            filesModel.UploadTime = DateTime.Now;
                            filesModel.FileType = fileExtension;
                            filesModel.EveryOne = everyOne;
                            filesBLL.add(filesModel);
                        }
                        else
                        {
                            // No new record is added here, so the file keeps its one record, now
                            // carrying the new size.
                            filesBLL.UpdateCoverFile(meetingId, userName, physicalFileName, postedFileSize);
                        }
                    }
                    else
                    {
                        // This is a first upload under the cleaned name.
                        filesModel.Meetingid = meetingId;
                        filesModel.UserName = userName;
                        filesModel.FileName = physicalFileName;
                        filesModel.FileLength = postedFileSize;
                        filesModel.UploadTime = DateTime.Now;
                        filesModel.FileType = fileExtension;
                        filesModel.EveryOne = everyOne;
                        filesBLL.add(filesModel);
                    }

                    //save physical file
                    fuUploadFile.SaveAs(physicalSaveFileName);

                    // The database write above happens before this save attempt, so an exception
                    // from SaveAs reaches the catch after the record already exists.
                    if (fileExtension != "flv" && fileExtension != "swf")
                    {
                        // The converted file sits next to the source: ".../clip.wmv" becomes
                        // ".../clip.flv". rm and rmvb go through MChangeFilePhy, and every other
                        // listed type goes through ChangeFilePhy.
                        if (InputHandling.StrInArray(fileExtension, arrMediaExtension))
                        {
                            string fileNameFLV = Path.ChangeExtension(physicalSaveFileName, "flv");

                            Change2Flv c2f = new Change2Flv();

                            if (fileExtension == "rm" || fileExtension == "rmvb")
                            {
                                c2f.MChangeFilePhy(physicalSaveFileName, fileNameFLV);
                            }
                            else
                            {
                                c2f.ChangeFilePhy(physicalSaveFileName, fileNameFLV);
                            }
                        
                        }
                    }

                    // Runs only when no step threw and no early return was taken. It clicks the
                    // named element in the parent document so the hosting page reacts to the
                    // finished upload.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingFilesControl1_ibtShutUploadFile').click();", true);
                }
                catch (Exception ex)
                {
                    // The hint shows the original posted file name and the exception message.
                    lblHint.Text = "<br/><b>Error</b><br/>" + fuUploadFile.FileName + ResourceManager.GetString("UploadFail", language) + "<br/>" + ex.Message;
                }
            }
            else
            {
                lblHint.Text = ResourceManager.GetString("NoFile", language);
                // Only this branch hides the progress panel again after it was shown at the start
                // of the handler.
                panelUploadProgress.Visible = false;
            }
        }
    }
}
