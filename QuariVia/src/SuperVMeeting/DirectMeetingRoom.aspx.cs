/*
 * Reads a user name, room id and firewall flag from the request. When name and room id are present
 * and the time stamp passes MeetingRoom.CheckTimeStamp, it records the user in session state and
 * hands the request to the direct-enter page; otherwise it sends the browser to the timeout page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SuperVComponents;


namespace QuariVia.SuperVMeeting
{
    public class DirectMeetingRoom : System.Web.UI.Page
    {
        private string userName,meetingId,language;
        private int throughFirewall;
        protected HtmlForm form1;
         protected void Page_Load(object sender, EventArgs e)
        {
            language = Utilities.InitLanguage ();
            userName = Request["userName"];
            meetingId = Request["roomId"];
            throughFirewall = int.Parse(Request["throughFirewall"].ToString());
            // The user name arrives URL-encoded and is decoded before it is checked and stored.
            userName = Server.UrlDecode(userName);

            if (userName != string.Empty && userName != null && meetingId != string.Empty && meetingId != null && MeetingRoom.CheckTimeStamp(Request["timeStamp"]))
            {
                Session["UserId"] = userName;
                Session["DirectFlag"] = "Direct";
                Session["UserPwd"] = "1";
                Session["DirectRoomId"] = meetingId;
                // Session values are set before the transfer so the target page can read them.
                Server.Transfer("~/TorleTroMeeting/DirectEnterRoom.aspx?meetingId=" + meetingId + "&throughFirewall=" + throughFirewall);
            }
            else
            {
                Response.Redirect("~/TimeOut.aspx");
            }
        }
    }
}
