/*
 * Lists the recorded programs of one meeting for the signed-in user, with paging, a recorder-name
 * filter and play links. For user type 0 only, it also offers bulk select and delete. Page_Load
 * checks the session, reads the meeting id from the query string, localizes the text and binds the
 * list on the first request. Every later rebind goes through BindData with the same meeting id and
 * the filter text with single quotes removed. Row checkboxes named CheckBoxSelectAllItems are
 * matched to DataKeys by item index, which delete and detail rely on, while GetVodNavigateUrl and
 * the public strings are read by the markup.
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
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web.UI.Design;

namespace QuariVia.Controls
{
    public partial class ReplyProgramControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Convert.ToInt32 turns a missing meetingId parameter into 0, so the list is then bound
        /// for meeting 0.
        /// </summary>
        int meetingId;
        /// <summary>
        /// Parsed from the session; only 0 keeps the select-all, clear-all and delete buttons
        /// visible.
        /// </summary>
        int userType;
        string language;

        // javascript
        public string select;
        public string userName;
        public string startTime;
        public string vod;

        /// <summary>
        /// Localized hint and tooltip texts, filled by ShowText on every request for the markup to
        /// read.
        /// </summary>
        public string noDataReturnedHint;
        public string showProgramDetailTip;
        public string playTip;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Accepts only a non-blank UserName with a UserType of 0, 1 or 2; anything else goes
            // to the login page, and Response.Redirect ends the request there so the parsing below
            // does not run.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1") && (Session["UserType"].ToString().Trim() != "2")))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            userType = int.Parse(Session["UserType"].ToString());
            meetingId = Convert.ToInt32(Request.QueryString["meetingId"]);

            // Back only appears after a query, because btnQuery_Click turns it on after this
            // point; each new request hides it again.
            btnBack.Visible = false;
            txtUserName.Focus();
            Utilities.TieButton(Page, txtUserName, btnQuery);

            ShowText(language);

            // Runs on every request, so non-admin users never see the bulk buttons, even after a
            // postback.
            if (userType != 0)
            {
                btnSelectAll.Visible = false;
                btnClearAll.Visible = false;
                btnDelete.Visible = false;
            }

            // Only the first request binds here; postbacks keep the list from view state until a
            // handler rebinds it. The filter box is empty at this point, so an empty recorder name
            // is passed.
            if (!IsPostBack)
            {
                BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
            }
        }


        /// <summary>
        /// Setting DataKeyNames to ID before DataBind makes DataKeys[i] hold the ID of item i,
        /// which the delete and detail handlers read.
        /// </summary>
        private void BindData(int roomId, string recorderName)
        {
            BLL.ProgramBLL bllProgram = new BLL.ProgramBLL();
            lvProgramList.DataSource = bllProgram.GetProgramList(roomId, recorderName);
            lvProgramList.DataKeyNames = new string[] { "ID" };
            lvProgramList.DataBind();
        }

        /// <summary>
        /// Runs on every request so that labels, buttons, validator message, watermark and delete
        /// confirmation all use the session language, and it reassigns the public strings the
        /// markup reads.
        /// </summary>
        private void ShowText(string userlanguage)
        {
            select = ResourceManager.GetString("Select", userlanguage);
            userName = ResourceManager.GetString("Recorder", userlanguage);
            startTime = ResourceManager.GetString("BeginTime", userlanguage);
            vod = ResourceManager.GetString("Watch", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("VodNotExist", userlanguage);
            showProgramDetailTip = ResourceManager.GetString("ShowProgramDetailTip", userlanguage);
            playTip = ResourceManager.GetString("PlayTip", userlanguage);

            lblMeetingReplay.Text = ResourceManager.GetString("VodProgram", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);
            btnSelectAll.Text= ResourceManager.GetString("SelectAll", userlanguage);
            btnClearAll.Text = ResourceManager.GetString("ClearAll", userlanguage);
            btnDelete.Text= ResourceManager.GetString("Delete", userlanguage);
            btnShowDetail.Text = ResourceManager.GetString("ShowDetail", userlanguage);
            btnExit.Text = ResourceManager.GetString("Back", userlanguage);
            rfvUserName.ErrorMessage = ResourceManager.GetString("QueryContentNull", userlanguage);
            txtUserName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("Recorder", userlanguage);           
            btnDelete_ConfirmButtonExtender.ConfirmText = ResourceManager.GetString("ConfirmDeleteSelectedPrograms", userlanguage);
        }

        /// <summary>
        /// The false argument moves the pager without binding; the following BindData then shows
        /// the requested page with the current filter.
        /// </summary>
        protected void lvProgramList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            this.Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
        }

        /// <summary>
        /// Only the Detail command acts, redirecting with the command argument as programId; any
        /// other command name is ignored.
        /// </summary>
        protected void Program_Command(object sender, CommandEventArgs e)
        {
            switch (e.CommandName.ToString())
            {
                case "Detail":
                    Response.Redirect("ProgramDetail.aspx?programId=" + e.CommandArgument.ToString());
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// With a VOD host configured, AVI files get an http link into
        /// UploadFiles/meetingId/userName/fileName on that host, and any other type gets an mms
        /// link to the file name. Without a host, the http link uses the host of the current
        /// request. Example: host vodhost, Port() 8080, ApplicationPath /app, meeting 12, user u1
        /// and file a.avi give the path /app/UploadFiles/12/u1/a.avi on vodhost port 8080.
        /// </summary>
        public string GetVodNavigateUrl(string meetingId, string userName, string fileName, string type)
        {
            string strNavigateUrl;
            BLL.SysSettingBLL sysSettingsBll = new BLL.SysSettingBLL();
            if ((sysSettingsBll.GetVodSettings().Vodip != null) && (sysSettingsBll.GetVodSettings().Vodip != ""))
            {
                string vodIp = sysSettingsBll.GetVodSettings().Vodip.Trim().ToString();
                if (type == "AVI")
                {
                    // ApplicationPath is / at the site root; leaving it out there avoids a double
                    // slash before UploadFiles.
                    if (Request.ApplicationPath != "/")
                    {
                        strNavigateUrl = "http://" + vodIp + ":" + Port() + Request.ApplicationPath + "/UploadFiles/" + meetingId + "/" + userName + "/" + fileName;
                    }
                    else
                    {
                        strNavigateUrl = "http://" + vodIp + ":" + Port() + "/UploadFiles/" + meetingId + "/" + userName + "/" + fileName;
                    }
                }
                else
                {
                    // The streaming link carries only the file name, with no port and no meeting
                    // or user folder.
                    strNavigateUrl = "mms://" + vodIp + "/" + fileName;
                }
            }
            else
            {
                if (Request.ApplicationPath != "/")
                {
                    strNavigateUrl = "http://" + Request.Url.Host + ":" + Port() + Request.ApplicationPath + "/UploadFiles/" + meetingId + "/" + userName + "/" + fileName;
                }
                else
                {
                    strNavigateUrl = "http://" + Request.Url.Host + ":" + Port() + "/UploadFiles/" + meetingId + "/" + userName + "/" + fileName;
                }
            }



            return strNavigateUrl;
        }

        /// <summary>
        /// Uses the referring page's port when the referrer names a non-default one, and otherwise
        /// the port this request arrived on. Example: a referrer on port 8080 gives 8080, while a
        /// referrer on the scheme's default port, or no referrer, gives SERVER_PORT.
        /// </summary>
        private string Port()
        {
            if (Request.UrlReferrer == null)
            {
                return Request.ServerVariables["SERVER_PORT"];
            }
            string port;
            if (!Request.UrlReferrer.IsDefaultPort)
            {
                port = Request.UrlReferrer.Port.ToString();
            }
            else
            {
                port = Request.ServerVariables["SERVER_PORT"];
            }
            return port;
        }

      // Event
      protected void btnQuery_Click(object sender, EventArgs e)
      {
          btnBack.Visible = true;
          // Jumps back to the first row while keeping the page size, so a new filter never opens
          // on a page past its results.
          this.Pager.SetPageProperties(0, this.Pager.MaximumRows, false);
          BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
      }

      protected void btnBack_Click(object sender, EventArgs e)
      {
          // Clearing the box first makes the rebind use an empty recorder name.
          txtUserName.Text = string.Empty;
          BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
      }      

      protected void btnSelectAll_Click(object sender, EventArgs e)
      {
          // Walks only the items rendered on the current page; rows on other pages are not
          // touched.
          for (int i = 0; i <= lvProgramList.Items.Count - 1; i++)
          {
              CheckBox checkbox = (CheckBox)lvProgramList.Items[i].FindControl("CheckBoxSelectAllItems");
              checkbox.Checked = true;
          }
      }

      protected void btnClearAll_Click(object sender, EventArgs e)
      {
          for (int i = 0; i <= lvProgramList.Items.Count - 1; i++)
          {
              CheckBox checkbox = (CheckBox)lvProgramList.Items[i].FindControl("CheckBoxSelectAllItems");
              checkbox.Checked = false;
          }
      }

      protected void btnDelete_Click(object sender, EventArgs e)
      {
          // Counts the deleted rows; item i and DataKeys[i] refer to the same row because both
          // follow the bound order.
          int flag = 0;
          for (int i = 0; i <= lvProgramList.Items.Count - 1; i++)
          {
              CheckBox checkbox = (CheckBox)lvProgramList.Items[i].FindControl("CheckBoxSelectAllItems");
              if (checkbox.Checked)
              {
                  BLL.ProgramBLL program = new BLL.ProgramBLL();
                  // Each checked row is deleted by its ID as the loop reaches it.
                  program.delete(int.Parse(this.lvProgramList.DataKeys[i].Value.ToString()));
                  flag = flag + 1;
              }
          }
              
          // With nothing checked only a hint is shown; otherwise the list is rebound so deleted
          // rows disappear.
          if (flag == 0)
          {
              lblHint.Text = ResourceManager.GetString("DeleteProgramHint", language);
          }
          else
              BindData(meetingId, txtUserName.Text.Trim().Replace("'", ""));
      }

      protected void btnShowDetail_Click(object sender, EventArgs e)
      {
          // Counts the checked rows first: detail needs exactly one, and zero or more than one
          // show the same hint.
          int flag = 0;
          int i = 0;
          for (; i <= lvProgramList.Items.Count - 1; i++)
          {
              CheckBox checkbox = (CheckBox)lvProgramList.Items[i].FindControl("CheckBoxSelectAllItems");
              if (checkbox.Checked)
              {
                  flag = flag + 1;
              }
          }
          if (flag == 0)
          {
              lblHint.Text = ResourceManager.GetString("EditProgramOneHint", language);
          }
          else if (flag > 1)
          {
              lblHint.Text = ResourceManager.GetString("EditProgramOneHint", language);
          }
          else if (flag == 1)
          {
              // A second pass finds the single checked row; Response.Redirect ends the request, so
              // the loop stops there.
              i = 0;
              for (; i <= lvProgramList.Items.Count - 1; i++)
              {
                  CheckBox checkbox = (CheckBox)lvProgramList.Items[i].FindControl("CheckBoxSelectAllItems");
                  if (checkbox.Checked)
                  {
                      Response.Redirect("ProgramDetail.aspx?programId=" + this.lvProgramList.DataKeys[i].Value.ToString());
                  }
              }
          }
      }

      protected void btnExit_Click(object sender, EventArgs e)
      {
          Response.Redirect("~/Replay/MeetingReplay.aspx");
      }
    }
}
