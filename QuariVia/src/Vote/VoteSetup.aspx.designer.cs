namespace QuariVia.Vote
{
    public partial class VoteSetup
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.Label lbl_VoteSetup;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_VoteProperty;
        protected global::System.Web.UI.WebControls.Button cmd_Submit;
    }
}
