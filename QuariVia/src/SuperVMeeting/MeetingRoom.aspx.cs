/*
 * Entry page for a meeting link: it reads the user name, room ID, firewall flag and encrypted time
 * stamp from the request. When the name and room are present and the stamp passes CheckTimeStamp,
 * it stores the user in session and transfers to EnterRoom.aspx; otherwise it redirects to the
 * time-out page.
 */
using System;
using System.Web.Security;
using SuperVComponents;

namespace QuariVia.SuperVMeeting
{
    public partial class MeetingRoom : System.Web.UI.Page
    {
        private string userName;
        private string meetingId;
        private string language;
        private string timeStamp;
        private int throughFirewall;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            language = Utilities.InitLanguage();

            userName = Request["userName"];
            meetingId = Request["roomId"];
            throughFirewall = int.Parse(Request["throughFirewall"].ToString());
            timeStamp = Request["timeStamp"];

            userName = Server.UrlDecode(userName);
            //判断地址栏中是否有用户名和会议名，且时间戳未过期
            if (userName != string.Empty && userName != null && meetingId != string.Empty && meetingId != null && CheckTimeStamp(timeStamp))
            {
                //将用户名写入session供其它页面使用
                Session["UserId"] = userName;
                // These session values are set before the transfer so the target page can read
                // them.
                Session["DirectFlag"] = "NoDirect";
                Session["UserPwd"] = "1";
                Server.Transfer("EnterRoom.aspx?meetingId=" + meetingId + "&throughFirewall=" + throughFirewall);
            }
            else
            {
                Response.Redirect("~/TimeOut.aspx");
            }
        }

        internal static bool CheckTimeStamp(string timeStamp)
        {
            EncryptAndDecrypt myEncryptAndDecrypt = new EncryptAndDecrypt();
            // 解密URL生成时间戳
            DateTime date = DateTime.Parse(myEncryptAndDecrypt.Decrypt(timeStamp, "<DesKey>"));

            // Example: a DateDiff result of 4 with unit "m" fails, while 3 passes.
            if (Convert.ToInt32(Utilities.DateDiff(date, DateTime.Now, "m")) > 3)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
