namespace QuariVia.Meeting
{
    public partial class Agenda
    {
        protected global::QuariVia.Controls.AgendaControl AgendaControl1;
    }
}
