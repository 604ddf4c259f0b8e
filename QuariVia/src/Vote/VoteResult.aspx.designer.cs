namespace QuariVia.Vote
{
    public partial class VoteResult
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::QuariVia.Controls.VoteResultControl VoteResultControl1;
    }
}
