/*
 * Sends one mail through the SMTP server named in an EmailParms object, logging in with the
 * sender's address and password. SendingEmail turns the encoding name and the priority text into
 * their .NET types, then builds, sends and disposes of the message in one call.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace SuperVComponents
{
    /// <summary>
    /// 一封邮件的参数
    /// </summary>
    public class EmailParms
    {
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
        public string FromEmailAddress { get; set; }
        public string FromEmailPassword { get; set; }
        /// <summary>收件人，多个用逗号分隔（可以逗号结尾）</summary>
        public string ToEmailAddress { get; set; }
        /// <summary>发件人显示名</summary>
        public string EmailPersonName { get; set; }
        /// <summary>SMTP 服务器</summary>
        public string EmailHostName { get; set; }
        public int EmailPort { get; set; }
        public bool isBodyHtml { get; set; }
        public bool isEnableSsl { get; set; }
        /// <summary>编码名，如 "UTF8"</summary>
        public string EncodingType { get; set; }
        /// <summary>"high"、"normal" 或 "low"</summary>
        public string EmailPriority { get; set; }
    }

    public static class SendMail
    {
        /// <summary>
        /// 通过 SMTP 发送邮件（以发件地址和密码登录），失败时抛出异常
        /// </summary>
        public static void SendingEmail(EmailParms parms)
        {
            // Only the exact text "UTF8" is special-cased. Any other name goes to
            // Encoding.GetEncoding, which needs a registered name such as "utf-8" and throws on an
            // unknown or null name.
            Encoding encoding = parms.EncodingType == "UTF8" ? Encoding.UTF8 : Encoding.GetEncoding(parms.EncodingType);
            MailPriority priority;
            // The TryParse result is ignored, so an unknown or empty priority leaves the zero
            // value, MailPriority.Normal; case does not matter, so "HIGH" works.
            Enum.TryParse(parms.EmailPriority, true, out priority);
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient(parms.EmailHostName, parms.EmailPort))
            {
                message.From = new MailAddress(parms.FromEmailAddress, parms.EmailPersonName, encoding);
                message.To.Add(parms.ToEmailAddress.TrimEnd(','));
                message.Subject = parms.EmailSubject;
                message.SubjectEncoding = encoding;
                message.Body = parms.EmailBody;
                message.BodyEncoding = encoding;
                message.IsBodyHtml = parms.isBodyHtml;
                message.Priority = priority;
                client.EnableSsl = parms.isEnableSsl;
                client.Credentials = new NetworkCredential(parms.FromEmailAddress, parms.FromEmailPassword);
                client.Send(message);
            }
        }
    }
}
