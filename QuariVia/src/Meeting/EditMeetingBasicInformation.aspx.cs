/*
 * Page that only hosts the meeting basic-information editing control; its Page_Load is empty, so
 * any behaviour comes from that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QuariVia.Meeting
{
    public class EditMeetingBasicInfo : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected QuariVia.Controls.EditMeetingBasicInformationControl EditMeetingBasicInformationControl1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
