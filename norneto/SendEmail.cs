/*
 * Sends mail in two ways. SendTEmail uses System.Net.Mail with a server and credentials supplied
 * by the caller, and lets errors propagate. SendEmailCopy uses the older System.Web.Mail API with
 * a fixed sender and server and credentials read from Config.xml, and it reports any failure only
 * by returning false.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace norneto
{
	public class SendEmail
	{
        /// <summary>
        /// port is the SMTP port, and epwd is decrypted before use. Any failure (host, login,
        /// address, decryption) reaches the caller as an exception; the message, its attachment
        /// files and the client are released either way.
        /// </summary>
        public static void SendTEmail(string fa, string shou, string sub, string body, string smtp, int port, string ename, string epwd,string fujian)
        {
            MailMessage mm = null;
            SmtpClient sc = null;
            try
            {
                jiajiemi jm = new jiajiemi();
                shou = shou.Trim();
                mm = new MailMessage(fa, shou);
                mm.Subject = sub;
                mm.Body = body;
                if(!string.IsNullOrEmpty(fujian))
                {
                    // A trailing comma is dropped before splitting, so "a.txt,b.txt," yields two
                    // paths rather than a third empty one. Paths that do not exist are skipped
                    // silently.
                    string[] fjdz = fujian.TrimEnd(',').Split(',');
                    for(int i=0 ;i<fjdz.Length ; i++)
                    {
                        if(System.IO.File.Exists(fjdz[i]))
                        {
                            // Every attachment is sent as generic binary content, whatever its
                            // file extension.
                            Attachment data = new Attachment(fjdz[i],"application/octet-stream");
                            mm.Attachments.Add(data);
                        }
                    }
                }
                // Decryption happens after the message and its attachments are built, so a bad
                // password string fails only after the files are open; the finally block still
                // releases them.
                string pwd = jm.jiemi(epwd);
                sc = new SmtpClient(smtp, port);
                sc.Credentials = new NetworkCredential(ename, pwd);
                sc.Send(mm);
            }
            finally
            {
                // Mono's MailMessage.Dispose leaves the attachments open, so they are closed first.
                if (mm != null)
                {
                    mm.Attachments.Dispose();
                    mm.Dispose();
                }
                if (sc != null) sc.Dispose();
            }
        }

        public static bool SendEmailCopy(string toEmail, string key,string Pid)
        {
            try
            {
                System.Web.Mail.MailMessage mail = new System.Web.Mail.MailMessage();
                mail.From = "sender@mail.example";
                mail.BodyFormat = System.Web.Mail.MailFormat.Html; //邮件格式  html:html格式。 text:纯文本
                mail.To =toEmail;
                mail.Subject = "佳盟软件";
                mail.Body = key;
                //使用SMTP身份验证。
                //设置为1 则使用 sendusername 和 sendpassword 作身份验证 默认为0，身份验证被忽略。
                 mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");
               //发送服务器身份验证用户名。
                 mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='CopyUser']", "value"));
                 // Both values come from the appSettings entries keyed CopyUser and CopyPass in
                 // Config.xml under the Debugfole folder.
                 mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='CopyPass']", "value"));

                 // SmtpServer is a static setting, so it also applies to every later
                 // System.Web.Mail send in the process.
                 System.Web.Mail.SmtpMail.SmtpServer = "smtp.163.com";
                System.Web.Mail.SmtpMail.Send(mail);
                return true;
            }
            catch (Exception)
            {
                // Any exception becomes false, including a missing config file or a rejected
                // login, so callers cannot tell what caused the failure.
                return false;
            }
           
        }

	}
}
