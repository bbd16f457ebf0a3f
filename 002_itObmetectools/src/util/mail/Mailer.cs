using Dalvotra.Smtp_mailer;
using System;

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

            // An empty user name means send without login; a null SmtpUser would throw here rather
            // than choosing a branch.
            if (smtpserver.SmtpUser.Length == 0)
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

            // The async path sets the server on a static sender shared by every message, so
            // concurrent calls with different servers can overwrite each other's settings.
            Dalvotra.Smtp_mailer.MailMessage.SMTPSender.SMTPServer = smtpServerName;
            mailMessage.GetMailMessage.SendMeAsync();
        }
        public static void sendMailAsync(MailMessage mailMessage, SmtpServer smtpserver)
        {
            if (mailMessage == null) throw new ArgumentNullException("mailMessage", "mailMessage is null");
            if (smtpserver == null) throw new ArgumentNullException("smtpServerName", "smtpServerName is null");

            // Port, user and password are also static; a later call without login does not clear
            // credentials left by an earlier one.
            if (smtpserver.SmtpUser.Length == 0)
            {
                Dalvotra.Smtp_mailer.MailMessage.SMTPSender.SMTPServer = smtpserver.SmtpServerName;
                Dalvotra.Smtp_mailer.MailMessage.SMTPSender.SMTPServerPort = smtpserver.SmtpPort;
                mailMessage.GetMailMessage.SendMeAsync();
            }
            else
            {
                Dalvotra.Smtp_mailer.MailMessage.SMTPSender.SMTPServer = smtpserver.SmtpServerName;
                Dalvotra.Smtp_mailer.MailMessage.SMTPSender.SMTPServerPort = smtpserver.SmtpPort;
                Dalvotra.Smtp_mailer.MailMessage.SMTPSender.Username = smtpserver.SmtpUser;
                Dalvotra.Smtp_mailer.MailMessage.SMTPSender.Password = smtpserver.SmtpPwd;
                mailMessage.GetMailMessage.SendMeAsync();
            }
        }
    }
}
