namespace QuariVia.Meeting
{
	public partial class MeetingFiles
	{
		protected global::QuariVia.Controls.MeetingFilesControl MeetingFilesControl1;
	}
}
