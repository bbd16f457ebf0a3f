/*
 * Runs iw2_http and Mailer against two Python stub servers started for each test: an HTTP file
 * service, and an SMTP server given the login user/secret. The HTTP test compares what lands in,
 * or comes from, the service's folder. The mail test reads the single .eml file left in the SMTP
 * server's folder, using SmtpMailerTests.SingleMail and PartBody to pick out headers and decoded
 * parts.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using it.Obmetec.tools.util.http;
using it.Obmetec.tools.util.mail;
using Xunit;

namespace Tests
{
	public class HttpMailTests : IDisposable
	{
		readonly Server web = new Server("{2}/http_server.py {0} {1}");
		readonly Server smtp = new Server("{2}/smtp_server.py {0} {1} user secret");
		readonly string local = Server.NewFolder();

		public void Dispose() { web.Dispose(); smtp.Dispose(); }

		iw2_http Client()
		{
			iw2_http client = new iw2_http();
			// The address is host:port with no scheme.
			client.Server = "127.0.0.1:" + web.Port;
			return client;
		}

		[Fact]
		public void UploadsAndDownloadsThroughTheService()
		{
			iw2_http client = Client();
			Server.File(local, "foto.zip", new byte[] { 80, 75, 3, 4, 0, 200 });
			Assert.True(client.UploadFile("/upload", local, "foto.zip"));
			// InfoMsg carries the service's reply, here naming the file's 6 bytes.
			Assert.Equal("OK saved foto.zip (6 bytes)", client.InfoMsg);
			Assert.Equal(new byte[] { 80, 75, 3, 4, 0, 200 }, File.ReadAllBytes(Path.Combine(web.Folder, "foto.zip")));
			Assert.False(client.UploadFile("/upload", local, "manca.zip"));
			Assert.Contains("manca.zip inesistente", client.ErrorMsg);

			// With the earlier copy gone, the "OK saved" reply that follows can only come from the
			// UploadFileZip call.
			File.Delete(Path.Combine(web.Folder, "foto.zip"));
			Assert.True(client.UploadFileZip("/upload", local, "foto.zip"));
			Assert.Equal("OK saved foto.zip (6 bytes)", client.InfoMsg);
			Assert.False(client.UploadFileZip("/upload", local, "manca.zip"));

			Directory.CreateDirectory(Path.Combine(web.Folder, "liste"));
			Server.File(web.Folder, "liste/home.txt", Encoding.ASCII.GetBytes("prima\nseconda\n"));
			// The expected text joins the lines with Environment.NewLine and drops the final line
			// feed, while HomeList holds the lines one by one.
			Assert.Equal("prima" + Environment.NewLine + "seconda", client.ListHome("liste"));
			Assert.Equal(new[] { "prima", "seconda" }, client.HomeList);

			string down = Server.NewFolder();
			// A missing name makes the call false, unlike the FTP client's download of several
			// files, but the file that exists is still saved.
			Assert.False(client.DownloadFile("liste", down, new[] { "home.txt", "manca.txt" }));
			Assert.Equal("prima\nseconda\n", File.ReadAllText(Path.Combine(down, "home.txt")));
			Assert.Contains("/liste/manca.txt errore", client.ErrorMsg);
		}

		[Fact]
		public void MailerSendsThroughTheMailLibrary()
		{
			MailMessage text = new MailMessage("da@mail.example", "a@mail.example", "testo", "corpo in testo", MailFormat.text);
			text.MailAttachments(new[] { Server.File(local, "allegato.txt", Encoding.ASCII.GetBytes("allegato")) });
			Mailer.sendMail(text, "127.0.0.1", smtp.Port);
			string eml = SmtpMailerTests.SingleMail(smtp.Folder);
			Assert.Contains("X-Envelope-To: a@mail.example\r\n", eml);
			Assert.Contains("Subject: testo\r\n", eml);
			Assert.Equal("corpo in testo\r\n", Encoding.UTF8.GetString(SmtpMailerTests.PartBody(eml, "text/plain")));
			Assert.Equal("allegato", Encoding.ASCII.GetString(SmtpMailerTests.PartBody(eml, "filename=\"allegato.txt\"")));

			MailMessage html = new MailMessage("da@mail.example", "a@mail.example", "cc@mail.example", "html", "<b>corpo</b>", MailFormat.html);
			// Each earlier message is deleted so that SingleMail sees only the new one.
			File.Delete(Directory.GetFiles(smtp.Folder)[0]);
			Mailer.sendMail(html, new SmtpServer("127.0.0.1", smtp.Port, "user", "secret"));
			eml = SmtpMailerTests.SingleMail(smtp.Folder);
			// Cc addresses join the envelope after the To address.
			Assert.Contains("X-Envelope-To: a@mail.example, cc@mail.example\r\n", eml);
			Assert.Equal("<b>corpo</b>", Encoding.UTF8.GetString(SmtpMailerTests.PartBody(eml, "text/html")).TrimEnd());

			MailMessage many = new MailMessage("da@mail.example", new[] { "a@mail.example", "b@mail.example" }, new string[0], "asincrona", "corpo", MailFormat.text);
			File.Delete(Directory.GetFiles(smtp.Folder)[0]);
			Mailer.sendMailAsync(many, new SmtpServer("127.0.0.1", smtp.Port, "user", "secret"));
			// Polls up to 100 times at 100 ms, ten seconds in all, for the asynchronous send's
			// file to appear.
			for (int i = 0; i < 100 && Directory.GetFiles(smtp.Folder, "*.eml").Length == 0; i++) Thread.Sleep(100);
			Assert.Contains("X-Envelope-To: a@mail.example, b@mail.example\r\n", SmtpMailerTests.SingleMail(smtp.Folder));

			// Then to a server without login: a null user sends without it, and no credentials are left over.
			using (Server open = new Server("{2}/smtp_server.py {0} {1}"))
			{
				Mailer.sendMail(text, new SmtpServer("127.0.0.1", open.Port, null, null));
				Mailer.sendMailAsync(many, new SmtpServer("127.0.0.1", open.Port));
				// Waits for both messages, the second of which is sent asynchronously.
				for (int i = 0; i < 100 && Directory.GetFiles(open.Folder, "*.eml").Length < 2; i++) Thread.Sleep(100);
				Assert.Equal(2, Directory.GetFiles(open.Folder, "*.eml").Length);
			}

			// A null message, server or host is rejected with ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => Mailer.sendMail(null, "127.0.0.1", smtp.Port));
			Assert.Throws<ArgumentNullException>(() => Mailer.sendMail(text, (SmtpServer)null));
			Assert.Throws<ArgumentNullException>(() => Mailer.sendMailAsync(text, (string)null));
		}
	}
}
