using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QuariVia.Vote
{
    public class VoteList : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected QuariVia.Controls.VoteListControl VoteListControl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The meeting client enters the vote pages here with meetingID, operator and language in the query string.
            // (Voting.aspx transfers here with meetingID but no operator: that keeps the session's)
            if (Request.QueryString["operator"] != null)
            {
                Session["MeetingID"] = Request.QueryString["meetingID"];
                Session["Operator"] = Request.QueryString["operator"];
                Session["Language"] = SuperVComponents.Utilities.GetServerLanguage(Request.QueryString["language"]);
            }
        }

        /// <summary>
        /// Page_Load is attached to Load here, before base.OnInit runs. The vote list itself comes
        /// from VoteListControl1.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new EventHandler(Page_Load);
        }
    }
}
