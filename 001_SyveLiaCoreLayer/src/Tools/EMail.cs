/*
 * Sends one HTML email over SMTP, reading the sender address, login name, password and host from
 * the appSettings keys SenderEmail, Email, Password and Host. Any exception, whether from a
 * missing setting, a malformed address or a failed send, is caught and returned as -1. A return of
 * 1 means Send completed without throwing.
 */
using System.Net;
using System.Configuration;
using System.Net.Mail;

namespace SyveLia.Core.Layer.Tools
{
    /// <summary>
    /// E-posta göndermek amacıyla oluşturulan SendMail fonksiyonu, emailin konusunu,
    /// mesajını, kime gönderileceğini, verilen parametrelerle yine varsayılan kimlik
    /// bilgileri kullanılarak gönderilmesini sağlar.
    /// </summary>
    public class EMail
    {
        public static int SendMail(string Subject, string MessageBody, string MailAddress, string SenderName)
        {
            try
            {
                // A null or malformed SenderEmail or recipient string makes MailAddress throw,
                // which lands in the catch and returns -1.
                MailAddress FromAddress = new MailAddress(ConfigurationManager.AppSettings["SenderEmail"], SenderName);
                MailAddress ToAddress = new MailAddress(MailAddress);
                MailMessage mailMessage = new MailMessage(FromAddress, ToAddress);

                mailMessage.IsBodyHtml = true;
                mailMessage.Headers.Add("charset", "iso-8859-9");
                mailMessage.Subject = Subject;
                // The caller's text is inserted as is, after a line break and inside a font tag,
                // so any markup in it is rendered.
                mailMessage.Body = "<font face='Tahoma' size='2'><br />"
                + MessageBody + "</font>";
                
                NetworkCredential credentials = new NetworkCredential(ConfigurationManager.AppSettings["Email"], ConfigurationManager.AppSettings["Password"]);

                // Disposes both the message and the client once Send returns or throws.
                using (mailMessage)
                using (SmtpClient smtpClient = new SmtpClient())
                {
                    smtpClient.Host = ConfigurationManager.AppSettings["Host"];
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = credentials;
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.Send(mailMessage);
                }
                return 1;
            }
            catch
            {
                return -1;
            }
        }
    }
}
