/*
 * Empty load handler; all content comes from the hosted ProgramDetailControl1.
 */
using System;

namespace QuariVia.Replay
{
	public partial class ProgramDetail : System.Web.UI.Page
	{


		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
}
