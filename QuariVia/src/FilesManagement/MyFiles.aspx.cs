/*
 * Lists the files GetMyFiles returns for the room and user in a DataList, with links to upload, to
 * the general file list and, for user types 0 and 1, to file management. Each link carries the
 * same query values. On first load the order matters: texts are set, the list is bound, and only
 * then are the header labels and per-row delete buttons localized, because those controls exist
 * only after binding. A delete removes the record and redirects back here so the list is rebuilt.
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

namespace QuariVia.FilesManagement
{
    public partial class MyFiles : System.Web.UI.Page
    {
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

            // Calling ToString on a missing language parameter throws.
            language = Utilities.GetServerLanguage(Request.QueryString["language"].ToString());
            cslanguage = Request.QueryString["language"].ToString();

            userType = Request.QueryString["userType"];
            transPort = Request.QueryString["port"];

            this.Page.Culture = language;
            this.Page.UICulture = language;
           
            if(transPort =="0")
            {
                transPort = Request.ServerVariables["SERVER_PORT"];
            }

            //已登录用户，具备文件管理权
            if((userType =="0") || (userType =="1"))
            {
                lbt_ManageFiles.Visible = true ;
                img_Manage.Visible = true ;
                img_Manage.ImageUrl = "../images/BT_guanli.gif";
            }
            else //普通用户，不具备文件管理权
            {
                lbt_ManageFiles.Visible = false ;
                img_Manage.Visible = false ;
            }

            if (!this.Page.IsPostBack)
            {
                ShowText(language);

                Data_Bind();

                ShowFilesListTitle(language);
            }

        }

        private void ShowText(string userlanguage)
        {
            lbt_Upload.Text = ResourceManager.GetString("Upload",userlanguage);
            lbt_MyFiles.Text = ResourceManager.GetString("GeneralView", userlanguage);
            lbt_ManageFiles.Text = ResourceManager.GetString("ManageFiles", userlanguage);
        }

        private void ShowFilesListTitle(string userlanguage)
        {
            // Controls[0] is taken as the header item that holds the column labels, so these
            // lookups need Data_Bind to have run first.
            Label lbl_FileType = (Label)(dl_FilesList.Controls[0].FindControl("lbl_FileType"));            
            lbl_FileType.Text = ResourceManager.GetString("FileType", userlanguage);

            Label lbl_FileName = (Label)(dl_FilesList.Controls[0].FindControl("lbl_FileName"));
            lbl_FileName.Text = ResourceManager.GetString("FileName",userlanguage);

            Label lbl_FileLength = (Label)(dl_FilesList.Controls[0].FindControl("lbl_FileLength"));
            lbl_FileLength.Text = ResourceManager.GetString("FileLength", userlanguage);

            Label lbl_UploadUser = (Label)(dl_FilesList.Controls[0].FindControl("lbl_UploadUser"));
            lbl_UploadUser.Text = ResourceManager.GetString("UploadUser",userlanguage);

            Label lbl_UploadTime = (Label)(dl_FilesList.Controls[0].FindControl("lbl_UploadTime"));
            lbl_UploadTime.Text = ResourceManager.GetString("UploadTime", userlanguage);

            Label lbl_Delete = (Label)(dl_FilesList.Controls[0].FindControl("lbl_Delete"));
            lbl_Delete.Text = ResourceManager.GetString("Delete",userlanguage);

            // Each row's delete button gets the localized text and a confirm dialog. Answering no
            // makes the handler return false, so the postback is not sent.
            for (int i = 0; i < dl_FilesList.Items.Count; i++)
            {
                LinkButton lbt_Delete = (LinkButton)(dl_FilesList.Items[i].FindControl("lbt_Delete"));
                lbt_Delete.Text = ResourceManager.GetString("Delete", language);
                lbt_Delete.Attributes.Add("onclick", "return confirm('" + ResourceManager.GetString("ConfirmDelFile", language) + "');");
            }

        }

        private void Data_Bind()
        {
            //初始化业务逻辑层对象
            BLL.FilesBLL bll = new BLL.FilesBLL();
           
            //执行业务逻辑层中数据库操作语句，该语句从文件表中列出文件
            dl_FilesList.DataSource = bll.GetMyFiles(Int32.Parse(meetingID), userID);
            dl_FilesList.DataBind();

            dl_FilesList.DataBind();
        }

        protected void dl_FilesList_ItemCommand(object source, DataListCommandEventArgs e)
        {
            string path = Server.MapPath("../UploadFiles/" + meetingID + "/" + e.CommandArgument.ToString());
            string strPara = e.CommandArgument.ToString();

            //处理文件路径中的那条"/"
            string[] arr_strPara;
            // The argument is split on '/', and its second segment is passed as the file name:
            // "alice/report.doc" gives "report.doc".
            arr_strPara = strPara.Split('/');

            //如果选择了删除文件
            if (e.CommandName == "Delete")
            {
                //删除表中的数据记录
                BLL.FilesBLL bll = new BLL.FilesBLL();
                // The record for that name in this meeting is deleted through the BLL. Redirecting
                // to this page with the same query values then reloads the list.
                bll.ExecuteSQLDeleteFile(Int32.Parse(meetingID), arr_strPara[1]);
                Response.Redirect("MyFiles.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
            }
        }

        protected void lbt_Upload_Click(object sender, EventArgs e)
        {
            Response.Redirect("FileUpload.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        protected void lbt_MyFiles_Click(object sender, EventArgs e)
        {
            Response.Redirect("FilesList.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        protected void lbt_ManageFiles_Click(object sender, EventArgs e)
        {
            Response.Redirect("FilesManage.aspx?userID=" + userID + "&roomID=" + meetingID + "&language=" + cslanguage + "&userType=" + userType + "&port=" + transPort);
        }

        public string GetString(string str,int length)
        {
            // Cuts the string to length characters and adds "...", so
            // GetString("quarterly_report.doc", 10) gives "quarterly_...". Strings at or under
            // length come back unchanged.
            if (str.Length > length)
                {
                    return str.Substring(0, length) + "...";
                }
                else
                {
                    return str;
                }
        }

        public string GetTimeString(string strTime)
        {
            // DateTime.Parse uses the culture Page_Load set from the language. The result is then
            // written in the fixed yyyy-MM-dd HH:mm:ss form whatever the culture.
            DateTime dt = DateTime.Parse(strTime);
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
