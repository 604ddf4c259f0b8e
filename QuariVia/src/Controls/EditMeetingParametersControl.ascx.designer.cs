namespace QuariVia.Controls {

    public partial class EditMeetingParametersControl {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblNetBand;
        protected global::System.Web.UI.WebControls.DropDownList drpNetBand;
        protected global::System.Web.UI.WebControls.Label lblVideoType;
        protected global::System.Web.UI.WebControls.DropDownList drpVideoType;
        protected global::System.Web.UI.WebControls.Label lblVideoCount;
        protected global::System.Web.UI.WebControls.DropDownList drpVideoCount;
        protected global::System.Web.UI.WebControls.Label lblLayout;
        protected global::System.Web.UI.WebControls.RadioButtonList rblLayout;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHintTop;
    }
}
