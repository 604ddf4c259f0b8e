/*
 * Lists meetings with replays that the logged-in user may see and lets them filter by meeting
 * theme. Page_Load sends anyone without a session name, or with a type other than 0, 1 or 2, to
 * the login page. It then loads the texts and binds the unfiltered list on first load. Query
 * rebinds with the typed filter and reveals Back, which clears the filter and rebinds. A Replay
 * command sends the chosen meeting ID to the program page.
 */
using System;
using System.Web.UI.WebControls;
using QuariVia;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    public partial class MeetingReplayListControl : System.Web.UI.UserControl
    {
        private int userType;
        private string language;
        private string userName;

        /// <summary>
        /// These public caption fields are plain members rather than view state, which is why
        /// ShowText runs on every request, postbacks included.
        /// </summary>
        public string meetingId;
        public string meetingName;
        public string fileQuantity;
        public string watch;
        public string noDataReturnedHint;
        public string enterProgramListTip;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Because && binds tighter than ||, this reads as "no name, or a type outside 0–2". A
            // type of "3" therefore redirects.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty || Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1" && Session["UserType"].ToString().Trim() != "2")
            {
                // Response.Redirect with one argument ends the response, so the session reads
                // below run only for permitted users.
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();

            userName = Session["UserName"].ToString();
            // The type parsed here is one of 0, 1 or 2, guaranteed by the redirect check above.
            userType = Int32.Parse(Session["UserType"].ToString());

            // Back is hidden on every load and shown only by btnQuery_Click, so it appears just
            // after a filtered query.
            btnBack.Visible = false;
 
            txtMeetingName.Focus();
            Utilities.TieButton(this.Page, this.txtMeetingName, this.btnQuery);
            ShowText(language);

            if (!IsPostBack)
            {
                BindData(userType, userName, txtMeetingName.Text.Trim().Replace("'", ""));
            }

        }

        #region private void BindData(int userType, string userName, string meetingName)
        private void BindData(int userType, string userName, string meetingName)
        {
            ProgramBLL progBLL = new ProgramBLL();
            lvMeetingReplay.DataSource = progBLL.GetProgramMeetingsList(userType, userName, meetingName);
            // MeetingID is the list's data key for each row.
            lvMeetingReplay.DataKeyNames = new string[] { "MeetingID" };
            lvMeetingReplay.DataBind();
        }
        #endregion

        #region private void ShowText(string userlanguage)
        private void ShowText(string userlanguage)
        {
            meetingId = ResourceManager.GetString("MeetingID", userlanguage);
            meetingName = ResourceManager.GetString("MeetingTheme", userlanguage);
            fileQuantity = ResourceManager.GetString("FileQuantity", userlanguage);
            watch = ResourceManager.GetString("Watch", userlanguage);
            noDataReturnedHint = ResourceManager.GetString("NoDataReturnedForReply", userlanguage);
            enterProgramListTip = ResourceManager.GetString("EnterProgramListTip", userlanguage);

            lblMeetingReplay.Text = ResourceManager.GetString("MeetingReplay", userlanguage);
            btnQuery.Text = ResourceManager.GetString("Query", userlanguage);
            btnBack.Text = ResourceManager.GetString("Back", userlanguage);

            rfvMeetingName.Text = ResourceManager.GetString("QueryContentNull", userlanguage);
            
            txtMeetingName_TextBoxWatermarkExtender.WatermarkText = ResourceManager.GetString("MeetingTheme", userlanguage);
        }
        #endregion

        protected void Replay_Command(object sender, CommandEventArgs e)
        {
            string tmp = e.CommandName.ToString();
            // Commands other than "Replay" are ignored.
            switch (tmp)
            {
                case "Replay":
                    Response.Redirect("Program.aspx?meetingId=" + e.CommandArgument.ToString());
                    break;
                default:
                    break;
            }            
        }

        #region public int GetFileQuantity(string meetingId)
        public int GetFileQuantity(string meetingId)
        {
            ProgramBLL programBLL = new ProgramBLL();
            // Int32.Parse throws a FormatException if meetingId is not a whole number.
            return programBLL.GetFileQuantity(Int32.Parse(meetingId));
        }
        #endregion

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            BindData(userType, userName, txtMeetingName.Text.Trim().Replace("'", ""));
            btnBack.Visible = true;
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the box makes the rebind use an empty filter, the same one the first load
            // uses.
            txtMeetingName.Text = string.Empty;
            BindData(userType, userName, txtMeetingName.Text.Trim().Replace("'", ""));
        }
    }
}
