/*
 * Holds shared page helpers and code tables. Enums name the values stored in attendee and notice
 * records. Other methods find the current request's language, map between site language codes and
 * the meeting client's names, let Enter in a text box click a button, and measure time differences
 * in whole units.
 */
using System;
using System.Web;
using System.Web.UI;
using BLL;

namespace SuperVComponents
{
    public static class Utilities
    {
        /// <summary>参会者类型（1 普通参会者，2 主持人，3 旁听者），存于 Attendees.AttendeeType</summary>
        public enum AttendeeType { AttendeeType1 = 1, AttendeeType2 = 2, AttendeeType3 = 3 }

        /// <summary>通知类型，即 SendNotice.aspx 的 flag（1 邀请，2 变更，其他为取消）</summary>
        public enum InformType { InformTypeMeetingInvite = 1, InformTypeMeetingChange = 2 }

        /// <summary>Attendees.Type：0 尚未邀请（AttendeesControl 邀请后为 1）</summary>
        public enum MCUType { NoMCU = 0 }

        /// <summary>Attendees.aspx 的 flag：要点击哪个父控件的 ibtShut（4 为 MeetingNoticeControl1）</summary>
        public enum InviteAttendeeTab { InviteAttendeeTab4 = 4 }

        /// <summary>
        /// 本次请求的语言：Cookie SuperVLanguage，其次 Session["Language"]，再次系统设置 DefaultLanguage
        /// </summary>
        public static string InitLanguage()
        {
            HttpContext context = HttpContext.Current;
            HttpCookie cookie = context.Request.Cookies["SuperVLanguage"];
            // The cookie wins over the session, and the session wins over the system setting; each
            // value is lowercased, so "ZH-CN" becomes "zh-cn".
            if (cookie != null && !string.IsNullOrEmpty(cookie.Value)) return cookie.Value.ToLower();
            if (context.Session != null && context.Session["Language"] != null && context.Session["Language"].ToString() != string.Empty)
                return context.Session["Language"].ToString().ToLower();
            return new SupervSettingsBLL().GetDefaultLanguage().ToLower();
        }

        /// <summary>
        /// 会议客户端查询串中的语言名（chinese / english）转为站点语言代码；站点代码原样返回，不认识的用 en-us
        /// </summary>
        public static string GetServerLanguage(string customLanguage)
        {
            string name = (customLanguage ?? "").Trim().ToLower();
            // Any value starting with zh, such as zh-cn or zh-tw, and "chinese" both map to zh-cn.
            // Everything else, including "english", null and empty, maps to en-us.
            return name.StartsWith("zh") || name == "chinese" ? "zh-cn" : "en-us";
        }

        /// <summary>
        /// 站点语言代码转为会议客户端的语言名（GetServerLanguage 的反向）
        /// </summary>
        public static string GetCustomLanguage(string serverLanguage)
        {
            // Because this goes through GetServerLanguage, "zh-tw" also gives "chinese", and any
            // code that does not start with zh gives "english".
            return GetServerLanguage(serverLanguage) == "zh-cn" ? "chinese" : "english";
        }

        /// <summary>
        /// 在文本框中按回车即点击指定按钮
        /// </summary>
        public static void TieButton(Page page, Control textBox, Control button)
        {
            ((IAttributeAccessor)textBox).SetAttribute("onkeydown",
                "if((event.which||event.keyCode)==13){document.getElementById('" + button.ClientID + "').click();return false;}");
        }

        /// <summary>
        /// 两个时间之差，单位 "d" 天、"h" 小时、"m" 分钟、"s" 秒（取整）
        /// </summary>
        public static long DateDiff(DateTime startTime, DateTime endTime, string interval)
        {
            TimeSpan span = endTime - startTime;
            switch (interval)
            {
                // The casts truncate toward zero, so 1 day 23 hours gives 1 for "d", and -1.5
                // hours gives -1 for "h"; any interval other than d, h or s counts minutes.
                case "d": return (long)span.TotalDays;
                case "h": return (long)span.TotalHours;
                case "s": return (long)span.TotalSeconds;
                default: return (long)span.TotalMinutes;
            }
        }
    }
}
