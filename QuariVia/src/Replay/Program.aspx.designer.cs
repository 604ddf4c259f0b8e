namespace QuariVia.Replay
{
    public partial class Program
    {
        protected global::QuariVia.Controls.ReplyProgramControl ReplyProgramControl1;
    }
}
