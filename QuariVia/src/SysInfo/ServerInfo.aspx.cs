/*
 * Empty load handler; all content comes from the hosted ServerInfoControl1.
 */
using System;

namespace QuariVia.SysInfo
{
	public partial class ServerInfo : System.Web.UI.Page
	{


		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
}
