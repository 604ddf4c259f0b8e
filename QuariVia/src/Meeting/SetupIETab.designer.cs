namespace QuariVia.Meeting
{
    public partial class SetupIETab
    {
        protected global::QuariVia.Controls.HintNotIEControl HintNotIEControl1;
    }
}
