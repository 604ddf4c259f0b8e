/*
 * Shows a meeting's uploaded files and links to the upload, my-files and manage views. Every piece
 * of context comes from the query string: user, room, language, user type and port. Each redirect
 * passes all of them on, so the next page gets the same context. On first load the captions are
 * set, the list is bound, and then the header and row texts are filled; that last step needs the
 * controls that binding creates. The Delete command removes a file through FilesBLL and reloads
 * this page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;
using System.IO;
using Model;
using SuperVComponents;

namespace QuariVia.FilesManagement
{
    public class FilesManage : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected LinkButton lbt_Upload;
        protected LinkButton lbt_MyFiles;
        protected System.Web.UI.WebControls.Image img_Manage;
        protected LinkButton lbt_ManageFiles;
        protected DataList dl_FilesList;

        private string userID;
        private string meetingID;
        private string language;
        private string cslanguage;
        private string userType;
        private string transPort;

        protected void Page_Load(object sender, EventArgs e)
        {
            userID = Request.QueryString["userID"];
            meetingID = Request.QueryString["roomID"];
            // The raw language value is turned into a server culture name for the page culture and
            // resource lookups. The raw form is kept in cslanguage and forwarded in URLs. A
            // missing "language" value makes ToString throw.
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            cslanguage = Request.QueryString["language"].ToString();
            userType = Request.QueryString["userType"];
            transPort = Request.QueryString["port"];
            this.Page.Culture = language;
            this.Page.UICulture = language;

            // A port of "0" is replaced with the port this request arrived on, so the forwarded
            // URLs carry a real port.
            if (transPort == "0")
                transPort = Request.ServerVariables["SERVER_PORT"];
            // User types "0" and "1" see the manage link and its image; everyone else has them
            // hidden. This is set on every request.
            if (userType == "0" || userType == "1")
            {
                lbt_ManageFiles.Visible = true;
                img_Manage.Visible = true;
                img_Manage.ImageUrl = "../images/BT_guanli.gif";
            }
            else
            {
                lbt_ManageFiles.Visible = false;
                img_Manage.Visible = false;
            }

            if (!Page.IsPostBack)
            {
                ShowText(language);
                // Data_Bind must come before ShowFilesListTitle, because the header and item
                // controls it edits exist only after DataBind.
                Data_Bind();
                ShowFilesListTitle(language);
            }
        }

        /// <summary>
        /// 根据语言显示相应的文本内容
        /// </summary>
        private void ShowText(string userlanguage)
        {
            this.lbt_Upload.Text = ResourceManager.GetString("Upload", userlanguage);
            this.lbt_MyFiles.Text = ResourceManager.GetString("MyFiles", userlanguage);
            this.lbt_ManageFiles.Text = ResourceManager.GetString("GeneralView", userlanguage);
        }

        /// <summary>
        /// 显示文件列表主标题
        /// </summary>
        private void ShowFilesListTitle(string userlanguage)
        {
            // Controls[0] is taken as the list's first child, and the header labels are looked up
            // in it by ID.
            Label lbl_fileType = (Label)dl_FilesList.Controls[0].FindControl("lbl_FileType");
            lbl_fileType.Text = ResourceManager.GetString("FileType", userlanguage);
            Label lbl_fileName = (Label)dl_FilesList.Controls[0].FindControl("lbl_FileName");
            lbl_fileName.Text = ResourceManager.GetString("FileName", userlanguage);
            Label lbl_fileLength = (Label)dl_FilesList.Controls[0].FindControl("lbl_FileLength");
            lbl_fileLength.Text = ResourceManager.GetString("FileLength", userlanguage);
            Label lbl_uploadUser = (Label)dl_FilesList.Controls[0].FindControl("lbl_UploadUser");
            lbl_uploadUser.Text = ResourceManager.GetString("UploadUser", userlanguage);
            Label lbl_uploadTime = (Label)dl_FilesList.Controls[0].FindControl("lbl_UploadTime");
            lbl_uploadTime.Text = ResourceManager.GetString("UploadTime", userlanguage);
            Label lbl_delete = (Label)dl_FilesList.Controls[0].FindControl("lbl_Delete");
            lbl_delete.Text = ResourceManager.GetString("Delete", userlanguage);
            // Each row's delete link gets its caption and a confirm prompt. Because onclick
            // returns the confirm result, choosing Cancel stops the postback.
            for (int i = 0; i < dl_FilesList.Items.Count; i++)
            {
                LinkButton lbt_delete = (LinkButton)dl_FilesList.Items[i].FindControl("lbt_Delete");
                lbt_delete.Text = ResourceManager.GetString("Delete", language); ;
                lbt_delete.Attributes.Add("onclick", "return confirm('" + ResourceManager.GetString("ConfirmDelFile", language) + "');");
            }
        }

        private void Data_Bind()
        {
            FilesBLL filesBLL = new FilesBLL();
            // meetingID must parse as an integer, or the list is not bound.
            dl_FilesList.DataSource = filesBLL.GetFilesListForAdmin(int.Parse(meetingID));
            dl_FilesList.DataBind();
        }

        protected void dl_FilesList_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // The command argument is a path relative to this meeting's upload folder. sSrc[1] is
            // its second segment; for example, "a/b.doc" gives "b.doc", which is the name passed
            // to the delete.
            string physicPath = Server.MapPath("../UploadFiles/" + meetingID + "/" + e.CommandArgument.ToString());
            string[] sSrc = e.CommandArgument.ToString().Split(new char[] { '/' });
            string extension = Path.GetExtension(physicPath).Replace(".", "").ToLower();
            if (e.CommandName == "Delete")
            {
                FilesBLL fBll = new FilesBLL();
                fBll.ExecuteSQLDeleteFile(int.Parse(meetingID), sSrc[1]);
                // Redirecting back to this page with the same query values rebinds the list
                // without the deleted file.
                Response.Redirect("FilesManage.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
            }
        }

        protected void lbt_Upload_Click(object sender, EventArgs e)
        {
            Response.Redirect("FileUpload.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        protected void lbt_MyFiles_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyFiles.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        protected void lbt_ManageFiles_Click(object sender, EventArgs e)
        {
            Response.Redirect("FilesList.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        /// <summary>
        /// Truncates to length characters and adds "..."; for example, ("Quarterly", 5) gives
        /// "Quart...". A string no longer than length comes back unchanged.
        /// </summary>
        public string GetString(string str, int length)
        {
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
        /// Parsing uses the current culture, which Page_Load sets from the language value. The
        /// output always uses the fixed 24-hour pattern shown.
        /// </summary>
        public string GetTimeString(string strTime)
        {
            return DateTime.Parse(strTime).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
