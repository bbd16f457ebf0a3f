/*
 * Sends Dalvotra.Smtp_mailer messages to the stub SMTP server and reads back the .eml files it
 * stores. SingleMail demands exactly one such file, and PartBody extracts one MIME part's decoded
 * body; HttpMailTests uses both helpers too. The tests cover headers, envelope recipients, bodies,
 * inline includes and attachments, login and refusals. They also cover ReadHTMLBody, which
 * downloads what a page links through a second, HTTP stub server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dalvotra.Smtp_mailer;
using Xunit;

namespace Tests
{
	public class SmtpMailerTests : IDisposable
	{
		readonly Server smtp = new Server("{2}/smtp_server.py {0} {1} user secret");
		readonly string files = Server.NewFolder();

		public void Dispose() { smtp.Dispose(); }

		public static string SingleMail(string folder)
		{
			string[] mails = Directory.GetFiles(folder, "*.eml");
			// Fails when there is no file as well as when there are several.
			Assert.Single(mails);
			return File.ReadAllText(mails[0]);
		}

		/// <summary>The body of the MIME part whose headers hold marker, decoded by its encoding.</summary>
		public static byte[] PartBody(string eml, string marker)
		{
			int at = eml.IndexOf(marker);
			Assert.True(at >= 0, "no part with " + marker);
			// The part's headers start at the last boundary line before the marker, or at the top
			// of the file if there is none.
			int headers = Math.Max(0, eml.LastIndexOf("\r\n--", at));
			// The body starts after the first blank line following the marker and ends at the next
			// boundary line, or at the end of the file.
			int start = eml.IndexOf("\r\n\r\n", at) + 4;
			int end = eml.IndexOf("\r\n--", start);
			string body = eml.Substring(start, (end < 0 ? eml.Length : end) - start);
			// Base64 parts are decoded whole; every other part is read as quoted-printable.
			if (eml.Substring(headers, start - headers).Contains("base64")) return Convert.FromBase64String(body);
			List<byte> bytes = new List<byte>();
			// Soft line breaks are removed first. Then each "=XX" becomes the byte with that hex
			// value, so "=C3=A8" gives 0xC3 0xA8, the UTF-8 form of è; other characters are taken
			// as single bytes.
			body = body.Replace("=\r\n", "");
			for (int i = 0; i < body.Length; i++)
			{
				if (body[i] == '=') { bytes.Add(Convert.ToByte(body.Substring(i + 1, 2), 16)); i += 2; }
				else bytes.Add((byte)body[i]);
			}
			return bytes.ToArray();
		}

		MailMessage NewMessage()
		{
			MailMessage m = new MailMessage();
			m.From.Email = "sender@mail.example";
			m.To.Add("to@mail.example", "To Name");
			m.Subject = "prova";
			m.Body = "testo";
			return m;
		}

		[Fact]
		public void SendsBodiesIncludesAndAttachmentsWithBccOnlyInTheEnvelope()
		{
			byte[] image = { 71, 73, 70, 56, 0, 255, 13, 10, 46 };
			byte[] attachment = Encoding.ASCII.GetBytes(new string('x', 300));
			// The text has a line starting with a dot, an equals sign, a non-ASCII letter and a
			// trailing space, each of which the SMTP and quoted-printable encodings must carry
			// through unchanged.
			string text = "Prima riga\r\n.seconda riga con \u00e8 = uguale ";
			MailMessage m = NewMessage();
			m.CC.Add("cc@mail.example");
			m.BCC.Add("bcc@mail.example", "Nascosto");
			m.Body = text;
			m.HTMLBody = "<html><body><img src=\"cid:logo\" /></body></html>";
			m.Includes.Add("logo", Server.File(files, "logo.gif", image));
			m.Attachments.Add(Server.File(files, "dati.bin", attachment));
			m.Priority = MailPriority.High;

			m.SendMe("127.0.0.1", smtp.Port);

			string eml = SingleMail(smtp.Folder);
			// The BCC address reaches the envelope but no header, and its display name appears
			// nowhere.
			Assert.Contains("X-Envelope-To: to@mail.example, cc@mail.example, bcc@mail.example\r\n", eml);
			Assert.Contains("To: To Name <to@mail.example>\r\n", eml);
			Assert.Contains("Cc: cc@mail.example\r\n", eml);
			Assert.DoesNotContain("Bcc", eml);
			Assert.DoesNotContain("Nascosto", eml);
			// High priority is written as X-Priority 1.
			Assert.Contains("X-Priority: 1\r\n", eml);
			// Each text part is expected to end with an added CRLF.
			Assert.Equal(text + "\r\n", Encoding.UTF8.GetString(PartBody(eml, "text/plain")));
			Assert.Equal(m.HTMLBody + "\r\n", Encoding.UTF8.GetString(PartBody(eml, "text/html")));
			// The include is found by its Content-ID, which is the key given to Includes.Add.
			Assert.Equal(image, PartBody(eml, "Content-ID: <logo>"));
			Assert.Equal(attachment, PartBody(eml, "filename=\"dati.bin\""));
		}

		[Fact]
		public void LogsInAndReportsRefusals()
		{
			NewMessage().SendMe("127.0.0.1", smtp.Port, MailSenderAuthenticationMethod.BasicAuthentication, "user", "secret");
			Assert.Contains("Subject: prova", SingleMail(smtp.Folder));

			Assert.Throws<MailSenderException>(() => NewMessage().SendMe("127.0.0.1", smtp.Port, MailSenderAuthenticationMethod.BasicAuthentication, "user", "wrong"));
			MailMessage refused = NewMessage();
			// The bare recipient "nobody" is refused as well; only the first, logged-in message
			// was stored.
			refused.To.Add("nobody");
			Assert.Throws<MailSenderException>(() => refused.SendMe("127.0.0.1", smtp.Port));
			Assert.Single(Directory.GetFiles(smtp.Folder));
		}

		[Fact]
		public void ReadHTMLBodyIncludesWhatThePageLinks()
		{
			using (Server web = new Server("{2}/http_server.py {0} {1}"))
			{
				Directory.CreateDirectory(Path.Combine(web.Folder, "img"));
				Server.File(web.Folder, "img/logo.gif", new byte[] { 1, 2, 3 });
				Server.File(web.Folder, "style.css", Encoding.ASCII.GetBytes("body { color: red }"));
				Server.File(web.Folder, "page.htm", Encoding.ASCII.GetBytes(
					"<html><head><link rel=\"stylesheet\" href=\"style.css\"></head><body><img src='img/logo.gif'><img src=\"/missing.png\"></body></html>"));
				MailMessage m = new MailMessage();
				HTMLReaderOptions options = HTMLReaderOptions.IncludeEverything;
				options.Log.LogFailures = true;
				options.Log.LogSuccesses = true;

				m.ReadHTMLBody("http://127.0.0.1:" + web.Port + "/page.htm", options);

				// Both the image and the stylesheet are included, the image as include0 and the
				// stylesheet as include1, even though the link comes first in the page. The
				// missing image is left as it was and logged.
				Assert.Equal(2, m.Includes.Count);
				// Each include is a string array whose second element is the path of the
				// downloaded file.
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(((string[])m.Includes[0])[1]));
				Assert.Contains("<img src='cid:include0'>", m.HTMLBody);
				Assert.Contains("href=\"cid:include1\"", m.HTMLBody);
				Assert.Contains("<img src=\"/missing.png\">", m.HTMLBody);
				Assert.Contains("not included: /missing.png", options.Log.Message);
				Assert.Contains("included: http://127.0.0.1:" + web.Port + "/style.css", options.Log.Message);
			}
		}
	}
}
