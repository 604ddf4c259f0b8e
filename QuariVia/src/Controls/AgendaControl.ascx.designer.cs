namespace QuariVia.Controls
{
    public partial class AgendaControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblAgenda;
        protected global::System.Web.UI.WebControls.Label lblAgendaContent;
        protected global::System.Web.UI.WebControls.Button btnEdit;
        protected global::AjaxControlToolkit.ModalPopupExtender btnEdit_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Panel panelEditAgenda;
        protected global::System.Web.UI.WebControls.Panel panelEditAgendaTitle;
        protected global::System.Web.UI.WebControls.Label lblEditAgenda;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.ImageButton ibtShut;
    }
}
