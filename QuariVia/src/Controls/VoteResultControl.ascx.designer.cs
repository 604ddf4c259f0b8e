namespace QuariVia.Controls
{
    public partial class VoteResultControl
    {
        protected global::System.Web.UI.WebControls.Label lbl_VoteResult;
        protected global::System.Web.UI.WebControls.ListView lvVoteResultList;
        protected global::System.Web.UI.WebControls.DataPager Pager;
        protected global::System.Web.UI.WebControls.Button cmd_Exit;
    }
}
