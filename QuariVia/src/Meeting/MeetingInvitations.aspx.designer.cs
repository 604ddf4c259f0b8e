namespace QuariVia.Meeting
{
    public partial class MeetingInvitations
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Panel panelMeetingInvitations;

        protected global::System.Web.UI.WebControls.Label lblMeetingInvitationsHint;

        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        protected global::System.Web.UI.WebControls.Button btnSend;

        protected global::System.Web.UI.WebControls.Button btnExit;

        protected global::System.Web.UI.WebControls.Label lblHint;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;

        protected global::System.Web.UI.WebControls.Label lblEmailServerHint;
    }
}
