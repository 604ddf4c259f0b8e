/*
 * Empty load handler; all content comes from the hosted UserListControl1.
 */
using System;
namespace QuariVia.Users
{
	public partial class UserManage : System.Web.UI.Page
	{
        protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
