namespace QuariVia.Meeting {
    public partial class SelectAttendeesFromOrg {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::QuariVia.Controls.SelectAttendeesFromOrganizationStructureControl SelectAttendeesFromOrganizationStructureControl1;
    }
}
