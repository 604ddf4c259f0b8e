namespace QuariVia
{
    public partial class testspeed
    {
        protected global::System.Web.UI.WebControls.Label lblKbps;
        protected global::System.Web.UI.WebControls.Label lblSpeedThermometer;
        protected global::System.Web.UI.WebControls.Label lblOverflow;
    }
}
