namespace QuariVia.SuperVMeeting
{
    public partial class MeetingRoom
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
