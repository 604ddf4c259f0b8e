/*
 * Its Page_Load does nothing; the hosted LicenseInfoControl does all the work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace QuariVia.SysInfo {
    public partial class LicenseInfo : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {

        }
    }
}
