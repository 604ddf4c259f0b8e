namespace QuariVia.SuperVMeeting {
    public partial class CheckActiveXInstall {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.Timer timerOneSecond;
    }
}
