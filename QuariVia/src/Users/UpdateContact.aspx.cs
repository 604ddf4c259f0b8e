/*
 * Empty load handler; all content comes from the hosted UpdateContactControl1.
 */
using System;
namespace QuariVia.Users
{
	public partial class UpdateContact : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
}
