/*
 * Builds a message for the mail library from a sender, one or more To and CC addresses, a subject
 * and a body. The body goes either to the HTML field or to the text field, depending on the
 * MailFormat. Attachment methods replace the message's attachment list as a whole. The internal
 * GetMailMessage property hands the built message to Mailer, which sends it. ToString renders the
 * fields as JSON-like text.
 */
using Dalvotra.Smtp_mailer;
using System;

namespace it.Obmetec.tools.util.mail
{
    public class MailMessage
    {
        /// <summary>
        /// Every constructor creates this message, so it is never null after construction.
        /// </summary>
        private Dalvotra.Smtp_mailer.MailMessage m_mailmessage;

        public MailMessage(string mailFrom,string mailTo,string mailSubject,string mailBody, MailFormat mailformatbody)
        {
            m_mailmessage = new Dalvotra.Smtp_mailer.MailMessage();

            m_mailmessage.From.Email = mailFrom;
            m_mailmessage.To.Add(mailTo);
            m_mailmessage.Subject = mailSubject;

            // Only MailFormat.html fills HTMLBody; any other value puts the text in Body and
            // leaves the HTML field unset.
            if (mailformatbody == MailFormat.html)
                m_mailmessage.HTMLBody = mailBody;
            else
                m_mailmessage.Body = mailBody;
        }

        public MailMessage(string mailFrom, string mailTo,string mailCc, string mailSubject, string mailBody, MailFormat mailformatbody)
        {
            m_mailmessage = new Dalvotra.Smtp_mailer.MailMessage();

            m_mailmessage.From.Email = mailFrom;
            m_mailmessage.To.Add(mailTo);
            m_mailmessage.CC.Add(mailCc);

            m_mailmessage.Subject = mailSubject;

            if (mailformatbody == MailFormat.html)
                m_mailmessage.HTMLBody = mailBody;
            else
                m_mailmessage.Body = mailBody;
        }

        /// <summary>
        /// Addresses are added in array order, and an empty array adds no recipients of that kind.
        /// A null array throws NullReferenceException in the foreach.
        /// </summary>
        public MailMessage(string mailFrom, string[] mailTo, string[] mailCc, string mailSubject, string mailBody, MailFormat mailformatbody)
        {
            m_mailmessage = new Dalvotra.Smtp_mailer.MailMessage();

            m_mailmessage.From.Email = mailFrom;

            foreach (string _mailTo in mailTo)
                m_mailmessage.To.Add(_mailTo);

            foreach (string _mailCc in mailCc)
                m_mailmessage.CC.Add(_mailCc);

            m_mailmessage.Subject = mailSubject;

            if (mailformatbody == MailFormat.html)
                m_mailmessage.HTMLBody = mailBody;
            else
                m_mailmessage.Body = mailBody;
        }

        /// <summary>
        /// A new list is built on each call and replaces any earlier attachments, so two calls keep
        /// only the second set.
        /// </summary>
        public void MailAttachments(Object[] attachs)
        {
            AttachmentList attachments = new AttachmentList();

            foreach (Object o in attachs)
                attachments.Add(o);

            m_mailmessage.Attachments = attachments;
        }

        public void MailAttachments(String[] files)
        {
            AttachmentList attachments = new AttachmentList();

            foreach (string o in files)
                attachments.Add(o);

            m_mailmessage.Attachments = attachments;
        }

        internal Dalvotra.Smtp_mailer.MailMessage GetMailMessage
        {
            get { return m_mailmessage; }
        }

        public override string ToString()
        {
            // Values are joined as they are, with no escaping. Each To address is followed by ';',
            // so two recipients give "first;second;", and CC addresses are left out.
            string _rslt = "{ \"MailFrom\":\"" + m_mailmessage.From.ToString() + "\", \"MailTo\":\"";

            foreach (Recipient to in  m_mailmessage.To)
                _rslt += to.Email + ";";

            _rslt += "\", \"MailSubject\":\"" + m_mailmessage.Subject + "\", " 
                  + "\"MailHtmlBody\":\"" + m_mailmessage.HTMLBody + "\", "
                  + "\"MailTextBody\":\"" + m_mailmessage.Body + "\" }";

            return _rslt;
        }
    }
}
