/*
 * Hosts UpdateDepartmentControl1. Its Page_Load is empty, so this code-behind adds no logic of its
 * own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperVComponents;
using BLL;
using Model;
using QuariVia.Controls;

namespace QuariVia.Department
{
    public partial class UpdateDepartment : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {           
        }
    }
}
