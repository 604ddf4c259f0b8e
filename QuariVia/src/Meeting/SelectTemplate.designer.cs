namespace QuariVia.Meeting
{
    public partial class SelectTemplate
    {
        protected global::QuariVia.Controls.SelectMeetingTemplateControl SelectMeetingTemplateControl1;
    }
}
