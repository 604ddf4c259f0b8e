namespace QuariVia.SuperVMeeting {
    public partial class SetupOcx {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblHint1;
        protected global::System.Web.UI.WebControls.Label lblHint2;
        protected global::System.Web.UI.WebControls.Label lblHint3;
        protected global::System.Web.UI.WebControls.Label lblHint4;
        protected global::System.Web.UI.WebControls.LinkButton lbtDownload;
        protected global::System.Web.UI.WebControls.Label lblHint5;
        protected global::System.Web.UI.WebControls.LinkButton lbtCheck;
    }
}
