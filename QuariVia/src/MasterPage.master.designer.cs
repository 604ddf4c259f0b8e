namespace QuariVia
{
    public partial class MasterPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::QuariVia.Controls.TopControl TopControl1;
        protected global::QuariVia.Controls.MenuControl MainMenu;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::QuariVia.Controls.CopyRightControl CopyRightControl1;
    }
}
