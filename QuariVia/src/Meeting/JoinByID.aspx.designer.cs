namespace QuariVia.Meeting
{
    public partial class JoinByID
    {
        protected global::QuariVia.Controls.JoinByIDControl JoinByIDControl1;
    }
}
