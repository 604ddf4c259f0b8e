/*
 * Renders a calendar in the user's language and stores the picked date in a short-lived
 * "SelectedDate" cookie for other pages to read.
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
    public partial class Calendar : System.Web.UI.Page
    {
        string language;

        protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage();
            // Culture and UICulture take the same language string, so it has to be a culture name
            // ASP.NET accepts.
            this.Page.Culture = language;
            this.Page.UICulture = language;
        }

        protected void calendarDate_SelectionChanged(object sender, EventArgs e)
        {
            HttpCookie selectedDate;

            // An existing cookie is sent back with a past expiry so the browser drops the old
            // value.
            if (HttpContext.Current.Request.Cookies["SelectedDate"] != null)
            {
                selectedDate = Request.Cookies["SelectedDate"];
                selectedDate.Expires = DateTime.Today.AddDays(-10);
                Response.Cookies.Add(selectedDate);
            }
            HttpCookie newSelectedDate = new HttpCookie("SelectedDate");
            newSelectedDate.Value = calendarDate.SelectedDate.ToString("yyyy-MM-dd");
            // The new value, in yyyy-MM-dd form, lasts one minute, so it has to be read soon after
            // the choice.
            newSelectedDate.Expires = System.DateTime.Now.AddMinutes(1);
            Response.Cookies.Add(newSelectedDate);
        }
    }
}
