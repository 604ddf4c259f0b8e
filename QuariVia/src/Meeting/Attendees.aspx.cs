/*
 * Hosts AttendeesControl1 and has an empty Page_Load, so all behavior on this page comes from that
 * control and the page markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QuariVia.Controls;
using System.Data.SqlClient;
using Model;
using BLL;
using SuperVComponents;

namespace QuariVia.Meeting
{
    public partial class Attendees : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected QuariVia.Controls.AttendeesControl AttendeesControl1;


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
