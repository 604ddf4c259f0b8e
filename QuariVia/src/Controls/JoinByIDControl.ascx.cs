/*
 * Lets a visitor type a meeting ID and go to that meeting's info page. Page_Load reads the
 * language and the session user, focuses the ID box and ties Enter to the join button. It also
 * switches the pattern validator by server role, and sets the localized texts only on the first
 * load. On submit, cvMeetingID_ServerValidate checks the ID's shape and whether the room exists,
 * and btnJoin_Click redirects only when every validator passed.
 */
using System;
using QuariVia;
using Model;
using BLL;
using SuperVComponents;
using System.Text.RegularExpressions;

namespace QuariVia.Controls
{
    public partial class JoinByIDControl : System.Web.UI.UserControl
    {
        private string language;
        private string userType;
        private string userName;

        #region protected void Page_Load(object sender, EventArgs e)
        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();

            // With no user name in session the visitor is treated as anonymous, with type "3" and
            // an empty name.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty)
            {
                userType = "3";
                userName = string.Empty;
            }
            else
            {
                userType = Session["UserType"].ToString();
                userName = Session["UserName"].ToString();
            }

             txtMeetingID.Focus();
             Utilities.TieButton(this.Page, this.txtMeetingID, this.btnJoin);

            NodesettingBLL t = new NodesettingBLL();
            // The pattern validator applies only when this node is not a secondary server.
            if (!t.CheckIfSecondaryServer())
            {
                revMeetingID.Enabled = true;
            }
            else
            {
                revMeetingID.Enabled = false;
            }

             // Label texts and validator messages set here persist in view state, so postbacks do
             // not need to set them again.
             if (!Page.IsPostBack)
             {
                 this.ShowText(language);
             }
        }
        #endregion

        #region private void ShowText(string userlanguage)
        private void ShowText(string userlanguage)
        {
            lblJoinByID.Text = SuperVComponents.ResourceManager.GetString("JoinByID", userlanguage);
            lblJoinByIDHint.Text = SuperVComponents.ResourceManager.GetString("JoinByIDHint", userlanguage);
            lblMeetingID.Text = SuperVComponents.ResourceManager.GetString("MeetingID", userlanguage);
            btnJoin.Text = SuperVComponents.ResourceManager.GetString("JoinNow", userlanguage);
            rfvMeetingID.ErrorMessage = SuperVComponents.ResourceManager.GetString("NoMeetingID", userlanguage);
            revMeetingID.ErrorMessage = SuperVComponents.ResourceManager.GetString("NoIntID", userlanguage);
        }
        #endregion

        protected void btnJoin_Click(object sender, EventArgs e)
        {
            // IsValid includes the server-side room check, so the redirect happens only for a
            // meeting that exists.
            if (!Page.IsValid)
            {
                return;
            }

            Response.Redirect("ShowInfo.aspx?meetingId=" + this.txtMeetingID.Text.Trim().Replace("'",""));
        }

        protected void cvMeetingID_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            // The room branch is taken only when "JLROOM" appears after at least one character,
            // since IndexOf returns 0 for a leading match.
            if (this.txtMeetingID.Text.Trim().Replace("'", "").IndexOf("JLROOM") > 0)
            {
                MeetingRoom1BLL s = new MeetingRoom1BLL();
                args.IsValid = s.GetIfMeetingRoomExist(this.txtMeetingID.Text.Trim());
                cvMeetingID.ErrorMessage = SuperVComponents.ResourceManager.GetString("MeetingNoExist", language);
            }
            else
            {
                string patt = @"^\d*$";
                Regex r = new Regex(patt);

                // Anything longer than 6 characters or not all digits is rejected before parsing.
                // For example, "1234567" fails on length, while "12345" passes and is looked up as
                // 12345.
                if (this.txtMeetingID.Text.Trim().Replace("'", "").Length > 6 || r.IsMatch(this.txtMeetingID.Text.Trim()) == false)
                {
                    args.IsValid = false;
                    cvMeetingID.ErrorMessage = SuperVComponents.ResourceManager.GetString("ErrMeetingID", language);
                }
                else
                {
                    MeetingRoomBLL s = new MeetingRoomBLL();
                    args.IsValid = s.GetIfMeetingRoomExist(Int32.Parse(this.txtMeetingID.Text.Trim()));
                    cvMeetingID.ErrorMessage = SuperVComponents.ResourceManager.GetString("MeetingNoExist", language);
                }
            }
        }
    }
}
