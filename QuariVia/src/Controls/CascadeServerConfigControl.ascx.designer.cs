namespace QuariVia.Controls
{
    public partial class CascadeServerConfigControl
    {
        protected global::System.Web.UI.WebControls.Label lblServerSettings;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblCascadeServerConfig;
        protected global::System.Web.UI.WebControls.Label lblServerType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblServerType;
        protected global::System.Web.UI.WebControls.Label lblServerName;
        protected global::System.Web.UI.WebControls.TextBox txtServerName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvServerName;
        protected global::System.Web.UI.WebControls.Panel panelMainServer;
        protected global::System.Web.UI.WebControls.Label lblMainIP;
        protected global::System.Web.UI.WebControls.TextBox txtMainIP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMainIP;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revMainIP;
        protected global::System.Web.UI.WebControls.Label lblMainPort;
        protected global::System.Web.UI.WebControls.TextBox txtMainPort;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMainPort;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender txtMainPort_FilteredTextBoxExtender;
        protected global::System.Web.UI.WebControls.Label lblVirtualPath;
        protected global::System.Web.UI.WebControls.TextBox txtVirtualPath;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::AjaxControlToolkit.ConfirmButtonExtender btnSubmit_ConfirmButtonExtender;
        protected global::System.Web.UI.WebControls.Image imgSecondaryServer;
        protected global::System.Web.UI.WebControls.HyperLink hlkSecondaryServer;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkSecondaryServer_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.LinkButton lbtOK;
        protected global::System.Web.UI.WebControls.LinkButton lbtShowModalPopup;
        protected global::AjaxControlToolkit.ModalPopupExtender lbtShowModalPopup_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lblSecondaryServer;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.ImageButton ibtShut;
        protected global::System.Web.UI.WebControls.Panel panelWaiting;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
    }
}
