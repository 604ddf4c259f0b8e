namespace QuariVia
{
    public partial class SpeedTest
    {
        protected global::System.Web.UI.WebControls.Label lblServerA;
        protected global::System.Web.UI.WebControls.HyperLink hlkReTest;
        protected global::System.Web.UI.WebControls.Label lblHint;
    }
}
