/*
 * Empty load handler; all content comes from the hosted HelpControl1.
 */
using System;
namespace QuariVia
{
	public partial class Help : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
}
