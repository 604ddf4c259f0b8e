namespace QuariVia.Controls
{
    public partial class ServicesManageControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblServicesManage;
        protected global::System.Web.UI.WebControls.ListView lvServicesList;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.LinkButton lbtOK;
        protected global::System.Web.UI.WebControls.LinkButton lbtShowModalPopup;
        protected global::AjaxControlToolkit.ModalPopupExtender lbtShowModalPopup_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Panel panelWaiting;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
    }
}
