/*
 * Page that only hosts an UploadFileControl inside its head and form; its own Page_Load is empty
 * and adds no logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;

namespace QuariVia.Meeting
{
    public class UploadMeetingFiles : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected QuariVia.Controls.UploadFileControl UploadFileControl1;

        protected void Page_Load(object sender, EventArgs e)
        {
               
        }
    }
}
