/*
 * Lists the votes of the current meeting in a paged ListView and runs the per-row commands that
 * change a vote's state. On every request, Page_Load reads the language, meeting id and operator
 * name from session, sets the page culture and fills the caption fields; it binds the list on the
 * first load only. The Get* helpers turn a row's Pub and Active values into button text, enabled
 * state and command name. VoteList_Command acts on those command names: it updates the Votetbl
 * record through VotetblBLL, writes a script that sets the parent window's title, and transfers to
 * the next page.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
	public class VoteListControl : System.Web.UI.UserControl
	{
		protected Label lbl_ManageVote;
		protected ListView lvVoteList;
		protected DataPager Pager;
		/// <summary>
		/// Culture name from session, used for captions, for the page culture and as a query value.
		/// </summary>
		private String language;
		private String meetingid;
		private String operatorName;
		/// <summary>
		/// Set per command to the target address that is written into the parent window's title.
		/// </summary>
		private String PageTitle;

        #region propertyName
        /// <summary>
        /// Caption strings filled by ShowText on every request; they are public so they can be read
        /// from outside the class.
        /// </summary>
        public string voteId;
        public string voteTitle;
        public string multi;
        public string active;
        public string runTime;
        public string optVote;
        public string vote;
        public string stop;
        public string freeze;
        public string publicize;
        public string view;
        public string delete;
        public string noDataReturnedHint;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Language, MeetingID and Operator must all be in session; a missing key throws here.
            language = Session["Language"].ToString();
            meetingid = Session["MeetingID"].ToString();
            operatorName = Session["Operator"].ToString();
            Page.Culture = language;
            Page.UICulture = language;
            ShowText(language);
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// The list is bound in code from GetVoteList for the session's meeting, so every bind
        /// reads the data again.
        /// </summary>
        private void BindData()
        {
            VotetblBLL votetblBller = new VotetblBLL();
            lvVoteList.DataSource = votetblBller.GetVoteList(meetingid);
            lvVoteList.DataBind();
        }

        protected void lvVoteList_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Passing false skips the pager's own rebind; BindData then rebinds at the new start
            // row and page size, and without it the old rows would stay on screen.
            Pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            BindData();
        }

        protected void VoteList_Command(object sender, CommandEventArgs e)
        {
            VotetblBLL votetblBller = new VotetblBLL();
            Votetbl votetbl = new Votetbl();
            string str;
            // Each branch uses CommandArgument as the vote id; an unknown command name matches no
            // case and does nothing.
            switch (e.CommandName.ToString())
            {
                case "Vote":
                    // Round-tripping through DateTime.Now.ToString() drops fractions of a second,
                    // so DateStart is stored to whole seconds.
                    str = DateTime.Now.ToString();
                    PageTitle = "VoteClient.aspx?cmd=1&top=" + e.CommandArgument.ToString() + "&operator=" + operatorName +
                                "&language=" + language + "&meetingID=" + meetingid;
                    // The title uses the raw session language, while the transfer below passes
                    // Utilities.GetCustomLanguage(language).
                    Response.Write("<script>window.parent.document.title='" + ScriptStringEncode(PageTitle) + "';</script>");
                    votetbl = votetblBller.GetById(e.CommandArgument.ToString());
                    // Starting a vote sets Active to 1 and Pub to 0, the pair that
                    // GetVoteCommandName later maps to Stop.
                    votetbl.DateStart = Convert.ToDateTime(str);
                    votetbl.Active = 1;
                    votetbl.Pub = 0;
                    votetblBller.update(votetbl);
                    // Server.Transfer ends the current request, so the break after it is not
                    // reached.
                    Server.Transfer("VoteClient.aspx?cmd=1&top=" + e.CommandArgument.ToString() + "&operator=" +
                                    operatorName + "&language=" + Utilities.GetCustomLanguage(language) + "&meetingID=" + meetingid);
                    break;
                case "Stop":
                    PageTitle = "VoteList.aspx?cmd=1&ID=" + e.CommandArgument.ToString();
                    Response.Write("<script>window.parent.document.title='" + ScriptStringEncode(PageTitle) + "';</script>");
                    votetbl = votetblBller.GetById(e.CommandArgument.ToString());
                    // Stopping sets only Pub to 1 and leaves Active as it was, so the row's
                    // command then becomes Pub.
                    votetbl.Pub = 1;
                    votetblBller.update(votetbl);
                    Server.Transfer("VoteList.aspx");
                    break;
                case "Del":
                    PageTitle = "VoteList.aspx?cmd=2&id=" + e.CommandArgument.ToString();
                    Response.Write("<script>window.parent.document.title='" + ScriptStringEncode(PageTitle) + "';</script>");
                    votetbl = votetblBller.GetById(e.CommandArgument.ToString());
                    // Deleting marks the record with Pub 2 rather than removing it;
                    // GetVoteCommandName then gives View.
                    votetbl.Pub = 2;
                    votetblBller.update(votetbl);
                    Server.Transfer("VoteList.aspx");
                    break;
                // Viewing changes no data.
                case "View":
                    PageTitle = "VoteResult.aspx?cmd=99&ID=" + e.CommandArgument.ToString() + "&language=" + language;
                    Response.Write("<script>window.parent.document.title='" + ScriptStringEncode(PageTitle) + "';</script>");
                    Server.Transfer("VoteResult.aspx?cmd=99&ID=" + e.CommandArgument.ToString() + "&language=" + Utilities.GetCustomLanguage(language));
                    break;
                case "Pub":
                    PageTitle = "VoteResult.aspx?ID=" + e.CommandArgument.ToString() + "&language=" + language;
                    Response.Write("<script>window.parent.document.title='" + ScriptStringEncode(PageTitle) + "';</script>");
                    votetbl = votetblBller.GetById(e.CommandArgument.ToString());
                    // Publishing sets Pub to 3 and Active to 0, which the helpers map back to the
                    // Vote command, so a published vote can be started again.
                    votetbl.Pub = 3;
                    votetbl.Active = 0;
                    votetblBller.update(votetbl);
                    Server.Transfer("VoteResult.aspx?cmd=99&ID=" + e.CommandArgument.ToString() + "&language=" + Utilities.GetCustomLanguage(language));
                    break;
            }
        }

        private void ShowText(string userlanguage)
        {
            voteId = SuperVComponents.ResourceManager.GetString("Sequence", userlanguage);
            voteTitle = SuperVComponents.ResourceManager.GetString("VoteTitle", userlanguage);
            multi = SuperVComponents.ResourceManager.GetString("Multi", userlanguage);
            active = SuperVComponents.ResourceManager.GetString("Active", userlanguage);
            runTime = SuperVComponents.ResourceManager.GetString("RunTime", userlanguage);
            optVote = SuperVComponents.ResourceManager.GetString("Operate", userlanguage);
            publicize = SuperVComponents.ResourceManager.GetString("Publicize", userlanguage);
            vote = SuperVComponents.ResourceManager.GetString("Vote", userlanguage);
            freeze = SuperVComponents.ResourceManager.GetString("Freeze", userlanguage);
            stop = SuperVComponents.ResourceManager.GetString("Stop", userlanguage);
            delete = SuperVComponents.ResourceManager.GetString("Delete", userlanguage);
            noDataReturnedHint = SuperVComponents.ResourceManager.GetString("NoDataReturnedForVote", userlanguage);
            lbl_ManageVote.Text = SuperVComponents.ResourceManager.GetString("ManageVote", userlanguage);
        }

        /// <summary>
        /// Any flag other than "1", including null, gives the No caption.
        /// </summary>
        public string GetVoteProperty(string flag)
        {
            if (flag == "1")
            {
                return SuperVComponents.ResourceManager.GetString("Yes", language);
            }
            else
            {
                return SuperVComponents.ResourceManager.GetString("No", language);
            }
        }

        /// <summary>
        /// Returns true for pub "0" or "3" with active "0" (the Vote case) and for pub "0" with
        /// active "1" (the Stop case); every other pair, such as pub "1" or "2", gives false.
        /// </summary>
        public bool GetVoteButtonState(string pub, string active)
        {
            if ((pub == "0" || pub == "3") && active == "0")
            {
                return true;
            }
            else if (pub == "0" && active == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True only when active is "0".
        /// </summary>
        public bool GetDeleteButtonState(string active)
        {
            if (active == "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same conditions as GetVoteButtonState: Vote first, then Stop, and Freeze for
        /// every other pair.
        /// </summary>
        public string GetVoteButtonText(string pub, string active)
        {
            if ((pub == "0" || pub == "3") && active == "0")
            {
                return SuperVComponents.ResourceManager.GetString("Vote", language);
            }
            else if (pub == "0" && active == "1")
            {
                return SuperVComponents.ResourceManager.GetString("Stop", language);
            }
            else
            {
                return SuperVComponents.ResourceManager.GetString("Freeze", language);
            }
        }

        /// <summary>
        /// Pub "1", the state set by Stop, shows Publicize; every other value shows View.
        /// </summary>
        public string GetViewButtonText(string pub)
        {
            if (pub == "1")
            {
                return SuperVComponents.ResourceManager.GetString("Publicize", language);
            }
            else
            {
                return SuperVComponents.ResourceManager.GetString("View", language);
            }
        }

        /// <summary>
        /// Checks run in order, so pub "0" with active "0" gives Vote before the Stop test is
        /// reached. Pub "1" gives Pub whatever active is, and everything else, such as pub "2",
        /// gives View.
        /// </summary>
        public string GetVoteCommandName(string pub, string active)
        {
            if ((pub == "0" || pub == "3") && active == "0")
            {
                return "Vote";
            }
            else if (pub == "0" && active == "1")
            {
                return "Stop";
            }
            else if (pub == "1")
            {
                return "Pub";
            }
            else
            {
                return "View";
            }
        }

        /// <summary>
        /// Matches GetViewButtonText: Pub for pub "1", View otherwise.
        /// </summary>
        public string GetViewCommandName(string pub)
        {
            if (pub == "1")
            {
                return "Pub";
            }
            else
            {
                return "View";
            }
        }

        private static string ScriptStringEncode(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (char.IsLetterOrDigit(c) || c == ' ' || c == '.' || c == '?' || c == '=' || c == '&' || c == '_' || c == '-')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                }
            }
            return sb.ToString();
        }

    }
}
