/*
 * Hosts DepartmentManageControl1; the page itself does nothing on load.
 */
using System;

namespace QuariVia.Department
{
    public partial class DepartmentManage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
