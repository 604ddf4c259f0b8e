namespace QuariVia.Vote
{
    public partial class Voting
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.Label lbl_IfSign;
        protected global::System.Web.UI.WebControls.Label lbl_VoteItem;
        protected global::System.Web.UI.WebControls.Label lbl_Voting;
        protected global::System.Web.UI.WebControls.Button cmd_Stop;
    }
}
