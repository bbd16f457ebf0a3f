using Dalvotra.Smtp_mailer;
using System;
using System.Threading.Tasks;

namespace it.Obmetec.tools.util.mail
{
    /// <summary>
    /// Static entry points that hand a wrapped message to the mail library; every overload checks
    /// for null before any network call.
    /// </summary>
    public class Mailer
    {
        public static void sendMail(MailMessage mailMessage)
        {
            // With no server given, mail goes to an SMTP server on the local machine.
            sendMail(mailMessage, "127.0.0.1");
        }
        public static void sendMail(MailMessage mailMessage,string smtpServerName)
        {
            if (mailMessage == null) throw new ArgumentNullException("mailMessage", "mailMessage is null");
            if (smtpServerName == null) throw new ArgumentNullException("smtpServerName", "smtpServerName is null");

            mailMessage.GetMailMessage.SendMe(smtpServerName);
        }
        public static void sendMail(MailMessage mailMessage, string smtpServerName, int smtpServerPort)
        {
            if (mailMessage == null) throw new ArgumentNullException("mailMessage", "mailMessage is null");
            if (smtpServerName == null) throw new ArgumentNullException("smtpServerName", "smtpServerName is null");

            mailMessage.GetMailMessage.SendMe(smtpServerName, smtpServerPort);
        }
        public static void sendMail(MailMessage mailMessage, SmtpServer smtpserver)
        {
            if (mailMessage == null) throw new ArgumentNullException("mailMessage", "mailMessage is null");
            // The exception names the parameter "smtpServerName" even though the argument checked
            // is the server object.
            if (smtpserver == null) throw new ArgumentNullException("smtpServerName", "smtpServerName is null");

            // An empty or null user name means send without login.
            if (string.IsNullOrEmpty(smtpserver.SmtpUser))
                mailMessage.GetMailMessage.SendMe(smtpserver.SmtpServerName, smtpserver.SmtpPort);
            else
                mailMessage.GetMailMessage.SendMe(smtpserver.SmtpServerName, smtpserver.SmtpPort, MailSenderAuthenticationMethod.BasicAuthentication, smtpserver.SmtpUser, smtpserver.SmtpPwd);
        }
        public static void sendMailAsync(MailMessage mailMessage)
        {
            sendMailAsync(mailMessage, "127.0.0.1");
        }
        public static void sendMailAsync(MailMessage mailMessage, string smtpServerName)
        {
            if (mailMessage == null) throw new ArgumentNullException("mailMessage", "mailMessage is null");
            if (smtpServerName == null) throw new ArgumentNullException("smtpServerName", "smtpServerName is null");

            // Each async send has a sender of its own, so concurrent calls keep their own settings.
            Task.Run(() => sendMail(mailMessage, smtpServerName));
        }
        public static void sendMailAsync(MailMessage mailMessage, SmtpServer smtpserver)
        {
            if (mailMessage == null) throw new ArgumentNullException("mailMessage", "mailMessage is null");
            if (smtpserver == null) throw new ArgumentNullException("smtpServerName", "smtpServerName is null");

            // The synchronous send on a task, with a copy of the server taken now: each call has a
            // sender of its own, so no other call changes its settings or finds them left over.
            SmtpServer copy = new SmtpServer(smtpserver.SmtpServerName) { SmtpPort = smtpserver.SmtpPort, SmtpUser = smtpserver.SmtpUser, SmtpPwd = smtpserver.SmtpPwd };
            Task.Run(() => sendMail(mailMessage, copy));
        }
    }
}
