using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Dalvotra.Utils.Mail;

namespace Dalvotra.Smtp_mailer {
	public class MailMessage {
		// The shared sender used by SendMe() and SendMeAsync().
		public static MailSender SMTPSender = new MailSender();
		public EmailAccount From = new EmailAccount("", "");
		public RecipientList To = new RecipientList();
		public RecipientList CC = new RecipientList();
		public RecipientList BCC = new RecipientList();
		public string Subject = string.Empty;
		public string Body = string.Empty;
		public string HTMLBody = string.Empty;
		public IncludeList Includes = new IncludeList();
		public AttachmentList Attachments = new AttachmentList();
		public MailPriority Priority = MailPriority.Normal;

		public void SendMe() {
			SharedSender().SendMail(this);
		}
		public void SendMe(string server) {
			SendMe(server, 25);
		}
		public void SendMe(string server, int port) {
			SendMe(server, port, MailSenderAuthenticationMethod.None, null, null);
		}
		public void SendMe(string server, int port, MailSenderAuthenticationMethod method, string user, string password) {
			MailSender sender = new MailSender();
			sender.SMTPServer = server;
			sender.SMTPServerPort = port;
			sender.AuthenticationMethod = method;
			sender.Username = user;
			sender.Password = password;
			sender.SendMail(this);
		}
		public void SendMeAsync() {
			MailSender sender = SharedSender();
			Task.Run(() => sender.SendMail(this));
		}

		// The shared sender logs in once a user name has been set on it.
		private static MailSender SharedSender() {
			if (!string.IsNullOrEmpty(SMTPSender.Username)) {
				SMTPSender.AuthenticationMethod = MailSenderAuthenticationMethod.BasicAuthentication;
			}
			return SMTPSender;
		}

		/// <summary>
		/// The message as DATA content: headers, then the bodies, includes and attachments as MIME
		/// parts. Bcc recipients appear only in the envelope.
		/// </summary>
		public string RawEmail {
			get {
				StringBuilder sb = new StringBuilder();
				sb.Append("From: " + From + "\r\n");
				if (To.Count > 0) sb.Append("To: " + Join(To) + "\r\n");
				if (CC.Count > 0) sb.Append("Cc: " + Join(CC) + "\r\n");
				sb.Append("Subject: " + HeaderText(Subject) + "\r\n");
				sb.Append("Date: " + DateTime.UtcNow.ToString("r") + "\r\n");
				sb.Append("MIME-Version: 1.0\r\n");
				sb.Append("X-Priority: " + (int)Priority + "\r\n");

				ArrayList bodies = new ArrayList();
				if (!string.IsNullOrEmpty(Body) || string.IsNullOrEmpty(HTMLBody)) {
					bodies.Add(Part("text/plain; charset=utf-8", EncodingType.QoutedPrintable, Encoding.UTF8.GetBytes(Body ?? ""), ""));
				}
				if (!string.IsNullOrEmpty(HTMLBody)) {
					bodies.Add(Part("text/html; charset=utf-8", EncodingType.QoutedPrintable, Encoding.UTF8.GetBytes(HTMLBody), ""));
				}
				string content = bodies.Count == 1 ? (string)bodies[0] : Multipart("alternative", bodies);
				if (Includes.Count > 0) {
					ArrayList parts = new ArrayList();
					parts.Add(content);
					foreach (string[] include in Includes) {
						parts.Add(FilePart(include[1], "Content-ID: <" + include[0] + ">\r\nContent-Disposition: inline"));
					}
					content = Multipart("related", parts);
				}
				if (Attachments.Count > 0) {
					ArrayList parts = new ArrayList();
					parts.Add(content);
					foreach (string file in Attachments) {
						parts.Add(FilePart(file, "Content-Disposition: attachment; filename=\"" + Path.GetFileName(file) + "\""));
					}
					content = Multipart("mixed", parts);
				}
				sb.Append(content);
				// A line that starts with "." is sent with the dot doubled.
				return sb.ToString().Replace("\r\n.", "\r\n..");
			}
		}

		/// <summary>
		/// Loads the page at url as the HTML body; each resource that the page refers to through the
		/// default element/attribute pairs is downloaded and included, and the page refers to it as
		/// cid:key.
		/// </summary>
		public void ReadHTMLBody(string url, HTMLReaderOptions options) {
			using (WebClient client = new WebClient()) {
				Uri page = new Uri(url);
				string html = client.DownloadString(page);
				foreach (XHTMLTagIncludeDefinition definition in XHTMLTagIncludeDefinitionCollection.Default) {
					Regex attribute = new Regex("(<" + definition.Tag + "\\b[^>]*?\\b" + definition.Attribute + "\\s*=\\s*)([\"'])(.*?)\\2", RegexOptions.Singleline);
					html = attribute.Replace(html, delegate(Match m) {
						string address = m.Groups[3].Value;
						if (address.StartsWith("cid:")) return m.Value;
						try {
							Uri resource = new Uri(page, address);
							string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(resource.AbsolutePath));
							client.DownloadFile(resource, file);
							string key = "include" + Includes.Count;
							Includes.Add(key, file);
							if (options.Log.LogSuccesses) options.Log.Append("included: " + resource);
							return m.Groups[1].Value + m.Groups[2].Value + "cid:" + key + m.Groups[2].Value;
						} catch (Exception e) {
							if (options.Log.LogFailures) options.Log.Append("not included: " + address + " (" + e.Message + ")");
							return m.Value;
						}
					});
				}
				HTMLBody = html;
			}
		}

		private static string Join(RecipientList list) {
			ArrayList names = new ArrayList();
			foreach (Recipient r in list) names.Add(r.ToString());
			return string.Join(", ", (string[])names.ToArray(typeof(string)));
		}

		private static string HeaderText(string text) {
			foreach (char c in text) {
				if (c > 126) return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
			}
			return text;
		}

		private static string FilePart(string file, string headers) {
			return Part(MimeMapping.GetMimeMapping(file) + "; name=\"" + Path.GetFileName(file) + "\"", EncodingType.Base64, File.ReadAllBytes(file), headers + "\r\n");
		}

		private static string Part(string contentType, EncodingType encoding, byte[] data, string headers) {
			StringBuilder sb = new StringBuilder("Content-Type: " + contentType + "\r\n" + headers);
			if (encoding == EncodingType.Base64) {
				sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
				sb.Append(Encoding.ASCII.GetString(Dalvotra.Utils.Encoders.Base64.Encode(data, true)) + "\r\n");
				return sb.ToString();
			}
			sb.Append("Content-Transfer-Encoding: quoted-printable\r\n\r\n");
			int length = 0;
			for (int i = 0; i < data.Length; i++) {
				byte b = data[i];
				if (b == 13 && i + 1 < data.Length && data[i + 1] == 10) continue;
				if (b == 10) { sb.Append("\r\n"); length = 0; continue; }
				bool lineEnd = i + 1 == data.Length || data[i + 1] == 10 || data[i + 1] == 13;
				string s = (b < 32 || b > 126 || b == 61 || (b == 32 && lineEnd)) ? "=" + b.ToString("X2") : ((char)b).ToString();
				if (length + s.Length > 75) { sb.Append("=\r\n"); length = 0; }
				sb.Append(s);
				length += s.Length;
			}
			sb.Append("\r\n");
			return sb.ToString();
		}

		private static string Multipart(string subtype, ArrayList parts) {
			string boundary = "=_" + Guid.NewGuid().ToString("N");
			StringBuilder sb = new StringBuilder("Content-Type: multipart/" + subtype + "; boundary=\"" + boundary + "\"\r\n\r\n");
			foreach (string part in parts) sb.Append("--" + boundary + "\r\n" + part + "\r\n");
			sb.Append("--" + boundary + "--\r\n");
			return sb.ToString();
		}
	}

	public class HTMLReaderOptions {
		public HTMLReaderLog Log = new HTMLReaderLog();

		// A fresh instance at each read, so changing its Log leaves other reads alone.
		public static HTMLReaderOptions IncludeEverything {
			get { return new HTMLReaderOptions(); }
		}
	}

	public class HTMLReaderLog {
		public bool LogFailures = false;
		public bool LogSuccesses = false;
		private StringBuilder _message = new StringBuilder();

		public string Message {
			get { return _message.ToString(); }
		}

		internal void Append(string line) {
			_message.Append(line + "\r\n");
		}
	}
}

namespace Dalvotra.Utils.Encoders {
	public class Base64 {
		/// <summary>
		/// Base64 text as ASCII bytes; with lineBreaks the text is cut into 76-character MIME lines.
		/// </summary>
		public static byte[] Encode(byte[] data, bool lineBreaks) {
			return Encoding.ASCII.GetBytes(Convert.ToBase64String(data, lineBreaks ? Base64FormattingOptions.InsertLineBreaks : Base64FormattingOptions.None));
		}
	}
}
