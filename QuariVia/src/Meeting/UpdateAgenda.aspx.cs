/*
 * Empty load handler; all content comes from the hosted AgendaEditControl1.
 */
using System;

namespace QuariVia.Meeting
{
	public partial class UpdateAgenda : System.Web.UI.Page
	{


		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
}
