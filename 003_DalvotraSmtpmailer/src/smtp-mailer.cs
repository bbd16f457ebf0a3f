/*
 * Sends mail to an SMTP server over a raw TCP connection, stepping through the dialogue in a fixed
 * order: greeting, HELO, optional AUTH LOGIN, MAIL FROM, one RCPT TO per To, CC and BCC address,
 * DATA with the message's raw text, then QUIT. Each reply's code is checked, and a mismatch throws
 * with the exchange collected so far. Typed ArrayList subclasses hold recipients, inline includes
 * and attachment file names. A definitions collection pairs HTML element names with the attribute
 * that names a resource to include; it is enumerated pair by pair and can be merged with |. A
 * console entry point exercises the sender against a local server.
 */
using System;
using System.Net;
using System.IO;
using System.Net.Sockets;
using System.Web;
using System.Text;
using System.Collections;

namespace Dalvotra.Smtp_mailer {
	public class EmailAccount {
		public string Name;
		public string Email;
		public string Company;
		
		/// <summary>
		/// Company stays null with this constructor.
		/// </summary>
		public EmailAccount(string name, string email) {
			this.Name = name;
			this.Email = email;
		}
		public EmailAccount(string name, string email, string company) {
			Name = name;
			Email = email;
			Company = company;
		}
		public override string ToString() {
			if (Name.Length==0) {
				return Email;
			} else {
				return string.Format("{0} <{1}>", Name,Email);
			}
		}
	}

	public class Recipient : EmailAccount {
		public Recipient(string name, string email) : base(name,email) {
		}
	}
	
	public class RecipientList : ArrayList {
		/// <summary>
		/// The name is left empty, so ToString on this entry yields only the address.
		/// </summary>
		public int Add(string emailAdress) {
			return base.Add(new Recipient("",emailAdress));
		}
		/// <summary>
		/// The parameter order here is (address, name), the reverse of the Recipient constructor,
		/// which is why the arguments are swapped below.
		/// </summary>
		public int Add(string emailadress, string name) {
			return base.Add(new Recipient(name, emailadress));
		}
		
		/// <summary>
		/// SendMail casts every entry of To, CC and BCC to Recipient while iterating. Rejecting any
		/// other object here keeps that cast from failing mid-session.
		/// </summary>
		public override int Add (object value) {
			if (value is Recipient) {
				return base.Add(value);
			}
			throw new InvalidOperationException("not valid, add a (string) or (string, string)");
		}
	}

	public class IncludeList : ArrayList {
		/// <summary>
		/// Each entry is stored as a two-element array [key, filename]. The key is what the HTML
		/// refers to, as in the test's "cid:myimage" for key "myimage".
		/// </summary>
		public int Add(string key, string filename) {
			return base.Add(new string[2]{key,filename});
		}

		public override int Add(object a) {
			if (a is string[]) {
				return base.Add(a);
			}
			throw new InvalidOperationException("not valid, add a Key and Filename");
		}
	}
	
	public class AttachmentList : ArrayList {
		public int Add(string filename) {
			return base.Add(filename);
		}
		public override int Add(object value) {
			if (value is string) {
				return base.Add(value);
			}
			throw new InvalidOperationException("not valid, value should be a string");
		}
	}
	
	public enum MailPriority {
		High = 1,
		Normal = 3,
		Low = 5
	}

	public enum MailSenderAuthenticationMethod {
		BasicAuthentication,
		None
	}

	public class MailSender {
		/// <summary>
		/// Static, so switching it on or off affects every MailSender at once.
		/// </summary>
		public static bool EnableLogging = false;
		/// <summary>
		/// Nothing in SendMail clears this. A reused sender carries earlier exchanges, or repeated
		/// "[logging is disabled]" markers, into later exception messages.
		/// </summary>
		public StringBuilder LogBuilder=new StringBuilder();
		public string SMTPServer=string.Empty;
		public int SMTPServerPort=25;
		public MailSenderAuthenticationMethod AuthenticationMethod=MailSenderAuthenticationMethod.None;
		public string Username;
		public string Password;

		/// <summary>
		/// The host name is resolved anew on each access, and only the first address returned is
		/// used.
		/// </summary>
		private IPAddress SMTPServerIP {
			get {
				return Dns.Resolve(SMTPServer).AddressList[0];
			}
		}
		public void SendMail(MailMessage msg) {
			if (!EnableLogging) { LogBuilder.Append("[logging is disabled]"); }
			using (TcpClient _conn = new TcpClient()) {
				// On close, the socket lingers for at most one second to flush pending data.
				_conn.LingerState=new LingerOption(true,1);
				try {
					_conn.Connect(new IPEndPoint(SMTPServerIP, SMTPServerPort));
				} catch (Exception e) {
					throw new MailSenderException("Tcp error connecting to server",e);
				}
				// The server speaks first, so its greeting must be read before HELO is sent.
				if (!check(_conn.GetStream(),"220")) {
					throw new MailSenderException("SMTP error trying to connect server, Log:\r\n" + LogBuilder.ToString());
				}
				WriteBuffer(_conn.GetStream(),"HELO " + Environment.MachineName);
				if (!check(_conn.GetStream(),"250")) {
					throw new MailSenderException("Server refused, Log:\r\n" + LogBuilder.ToString());
				}
				// Only BasicAuthentication adds steps. For None the switch falls through to MAIL
				// FROM with no login.
				switch (AuthenticationMethod) {
					case MailSenderAuthenticationMethod.BasicAuthentication:
						// The encoded username goes on the AUTH LOGIN line itself, so the server's
						// 334 asks straight for the password. A 235 then confirms the login.
						WriteBuffer(_conn.GetStream(),"AUTH LOGIN " + ASCIIEncoding.ASCII.GetString(Dalvotra.Utils.Encoders.Base64.Encode(ASCIIEncoding.ASCII.GetBytes(Username), false)));
						if (!check(_conn.GetStream(),"334")) {
							throw new MailSenderException("User not known, log:\r\n" + LogBuilder.ToString());
						}
						// Sent via WriteSecret so the password never enters LogBuilder.
						WriteSecret(_conn.GetStream(),ASCIIEncoding.ASCII.GetString(Dalvotra.Utils.Encoders.Base64.Encode(ASCIIEncoding.ASCII.GetBytes(Password), false)));
						if (!check(_conn.GetStream(),"235")) {
							throw new MailSenderException("Authentication failed, log:\r\n" + LogBuilder.ToString());
						}
						break;
				}
				
				// from:
				WriteBuffer(_conn.GetStream(),"MAIL FROM: <"+ msg.From.Email +">");
				if (!check(_conn.GetStream(),"250")) {
					throw new MailSenderException("Server refused to send mail from the sender, Log:\r\n" + LogBuilder.ToString());
				}
				// to's:
				foreach (Recipient rcpt in msg.To) {
					WriteBuffer(_conn.GetStream(),"RCPT TO: <"+rcpt.Email+">");
					if (!check(_conn.GetStream(),"250")) {
						throw new MailSenderException("Server refused to send to recipient <" + rcpt.Email + ">, Log:\r\n" + LogBuilder.ToString());
					}
				}
				// Cc's:
				foreach (Recipient rcpt in msg.CC) {
					WriteBuffer(_conn.GetStream(), "RCPT TO: <"+rcpt.Email+">");
					if (!check(_conn.GetStream(),"250")) {
						throw new MailSenderException("Server refused to send to recipient <" + rcpt.Email + ">, Log:\r\n" + LogBuilder.ToString());
					}
				}
				// Bcc's:
				foreach (Recipient rcpt in msg.BCC) {
					WriteBuffer(_conn.GetStream(), "RCPT TO: <"+rcpt.Email+">");
					if (!check(_conn.GetStream(),"250")) {
						throw new MailSenderException("Server refused to send to recipient <" +rcpt.Email + ">, Log:\r\n" + LogBuilder.ToString());
					}
				}
				// Data:
				WriteBuffer(_conn.GetStream(),"DATA");
				if (!check(_conn.GetStream(),"354")) {
					// From here on, failures raise a plain Exception rather than
					// MailSenderException, so a catch for the latter alone will not see them.
					throw new Exception("Failed to send data, Log:\r\n" + LogBuilder.ToString());
				}
				WriteBuffer(_conn.GetStream(),msg.RawEmail);
				// WriteBuffer adds CRLF after the raw message and again after the dot. The stream
				// therefore ends with "\r\n\r\n.\r\n", the end-of-data line.
				WriteBuffer(_conn.GetStream(),"\r\n.");
				if (!check(_conn.GetStream(),"250")) {
					throw new Exception("Failed after sending data, Log:\r\n" + LogBuilder.ToString());
				}
				// Quit
				WriteBuffer(_conn.GetStream(),"QUIT");
				if (!check(_conn.GetStream(),"221")) {
					throw new Exception("Failed quiting session, Log:\r\n" + LogBuilder.ToString());
				}
				_conn.Close();
			}
		}
		
		private bool check(NetworkStream stream, string expectedResponse) {
			string cmdresult=ReadBuffer(stream);
			// Only as many leading characters as the expected code has are compared. For a
			// multi-line reply such as "250-a\r\n250 OK\r\n" this is the first line's code.
			string code=cmdresult.Substring(0,expectedResponse.Length);
			return code.Equals(expectedResponse);
		}

		private string ReadBuffer(NetworkStream stream) {
			if (!stream.CanRead) {
				return string.Empty;
			}
			string res = string.Empty;
			byte[] data = new byte[1024];
			int dataLength;
			// Reads until the reply's last line has come whole: the lines of a multi-line reply
			// have "-" after the code, the last one a space or nothing.
			do {
				dataLength = stream.Read(data, 0, data.Length);
				res += Encoding.ASCII.GetString(data, 0, dataLength);
			} while (dataLength > 0 && !System.Text.RegularExpressions.Regex.IsMatch(res, "(^|\n)\\d{3}(\\s[^\n]*)?\n\\z"));
			if (EnableLogging) {
				LogBuilder.Append("\r\nS:" + res);
			}
			return res;
		}

		/// <summary>
		/// Writes the bytes exactly as given, with no line end appended, unlike the string
		/// overload.
		/// </summary>
		private void WriteBuffer(NetworkStream stream, byte[] data) {
			if (!stream.CanWrite) {
				return;
			}
			if (EnableLogging) {
				LogBuilder.Append("\r\nC:"+StringFromBinary(data));
			}
			stream.Write(data, 0, data.Length);
		}
		/// <summary>
		/// Returns without sending anything when the stream cannot be written.
		/// </summary>
		private void WriteBuffer(NetworkStream stream, string data) {
			if (!stream.CanWrite) {
				return;
			}
			if (EnableLogging) {
				LogBuilder.Append("\r\nC:"+data);
			}
			// CRLF is appended here, so callers pass commands without a line end.
			byte[] buff = BinaryFromString(data + "\r\n");
			stream.Write(buff, 0, buff.Length);
		}
		private void WriteSecret(NetworkStream stream, string data) {
			if (!stream.CanWrite) {
				return;
			}
			if (EnableLogging) {
				LogBuilder.Append("\r\nC:[hidden]");
			}
			// Identical to WriteBuffer except that the log gets a placeholder instead of the data.
			byte[] buff = BinaryFromString(data + "\r\n");
			stream.Write(buff, 0, buff.Length);
		}

		string StringFromBinary(byte[] binary) {
			ASCIIEncoding asen = new System.Text.ASCIIEncoding();
			return asen.GetString(binary);
		}
		byte[] BinaryFromString(string str) {
			ASCIIEncoding asen = new System.Text.ASCIIEncoding();
			return asen.GetBytes(str);
		}
	}


	[Serializable]
	public class MailSenderException : Exception {
		public MailSenderException(string message, Exception innerException) : base(message, innerException) { }
		public MailSenderException(string message) : base(message) { }
	}


	class testrun {
		[STAThread]
		public static void Main() {
			// SMTPSender is a static shared sender, so this server setting applies to every later
			// SendMe without explicit server arguments.
			MailMessage.SMTPSender.SMTPServer="localhost";
			MailMessage m=new MailMessage();
			m.From.Email="someone@somedomain.ext";
			m.To.Add("someone@somedomain.com");
			m.Subject="example email including images manually";
			// The key "myimage" is the name the HTML body refers to with "cid:myimage".
			m.Includes.Add("myimage","c:\\folder\\someimage.jpg");
			m.HTMLBody= string.Format(@"
							<html>
								<body>
								Dear someone,<br />
								Below is the picture i promised to send. <br />
								<hr />
								
								<img src=""cid:myimage"" />
								
								</body>
							</html>
							");
			m.SendMe();
			
			// any other files? clean these up!
			Action<string> deleteIfExists=(deletionCandidate) => { try { File.Delete(deletionCandidate); } catch {} };
			foreach (string eml in Directory.GetFiles(@"C:\inetpub\mailroot\drop","*.eml")) {
				deleteIfExists(eml);
			}
			ArrayList urlBodyTests = new ArrayList();
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-background.htm");
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-base-image.htm");
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-domainrel-image.htm");
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-external-css.htm");
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-external-script.htm");
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-flash.htm");
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-image.htm");
			urlBodyTests.Add("http://localhost/smtp-mailer-tests/html-with-localimage.htm");
			foreach(string url in urlBodyTests) {
				// recip is not used in the loop body.
				EmailAccount recip = new EmailAccount("John D.","j.doe@acme.com","Acme inc.");
				try {
					MailMessage msg = new MailMessage();
					msg.From.Email = "sender@mail.example";
					msg.BCC.Add("bcc_tester@mail.example","tester");
					msg.CC.Add("cc_tester@mail.example","tester");
					msg.To.Add("tester@mail.example","tester");
					msg.Subject="html-test: " + url;
					MailMessage.SMTPSender.SMTPServer = "127.0.0.1";
					
					HTMLReaderOptions options = HTMLReaderOptions.IncludeEverything;
					options.Log.LogFailures =true;
					options.Log.LogSuccesses=true;
					msg.ReadHTMLBody(url, options);
					Console.WriteLine(options.Log.Message);
					
					// This overload passes the server, port and login explicitly and uses
					// BasicAuthentication, so the AUTH LOGIN steps run.
					msg.SendMe("127.0.0.1", MailMessage.SMTPSender.SMTPServerPort, MailSenderAuthenticationMethod.BasicAuthentication, "Test User", "<password>");
				} catch(Exception e) {
					Console.Write(e);
				}
			}
			
			// Keeps the console open until Enter is pressed.
			Console.ReadLine();
		}
	}

	// Element/attribute pairs whose attribute values point to resources that are to be included in the message.
	public class XHTMLTagIncludeDefinitionCollection:IEnumerable {
		/// <summary>
		/// Elements and Attributes arrays are paired by index and must be the same length. The
		/// enumerator reads both at the same index.
		/// </summary>
		private static string[] UppercaseDefinitionElements=new string[4]{"IMG","SCRIPT","LINK","BODY"};
		private static string[] UppercaseDefinitionAttributes=new string[4]{"SRC","SRC","HREF","BACKGROUND"};
		private static string[] LowercaseDefinitionElements=new string[4]{"img","script","link","body"};
		private static string[] LowercaseDefinitionAttributes=new string[4]{"src","src","href","background"};
		/// <summary>
		/// Static initializers run in textual order, so the arrays above are filled before this
		/// call. Moving this line above them would build the default from null arrays.
		/// </summary>
		private static XHTMLTagIncludeDefinitionCollection _Default = LowercaseTagLowercaseAttributes;
		/// <summary>
		/// Each property below returns a new collection, but the arrays inside are the shared
		/// static ones.
		/// </summary>
		internal string[] Elements = null;
		internal string[] Attributes = null;
		private XHTMLTagIncludeDefinitionCollection(string[] elements, string[] attributes) {
			this.Elements = elements;
			this.Attributes = attributes;
		}
		public IEnumerator GetEnumerator() {
			return new XHTMLTagIncludeDefinitionEnumerator(this);
		}
		// you can overload the default setting this way (if you want to use another default that is)
		// default is LowercaseTagLowercaseAttributes
		public static XHTMLTagIncludeDefinitionCollection Default {
			get { return XHTMLTagIncludeDefinitionCollection._Default; }
			set { XHTMLTagIncludeDefinitionCollection._Default = value; }
		}
		public static XHTMLTagIncludeDefinitionCollection UppercaseTagUppercaseAttributes {
			get {
				return new XHTMLTagIncludeDefinitionCollection(XHTMLTagIncludeDefinitionCollection.UppercaseDefinitionElements,
					XHTMLTagIncludeDefinitionCollection.UppercaseDefinitionAttributes);
			}
		}
		public static XHTMLTagIncludeDefinitionCollection LowercaseTagLowercaseAttributes {
			get {
				return new XHTMLTagIncludeDefinitionCollection(XHTMLTagIncludeDefinitionCollection.LowercaseDefinitionElements,
					XHTMLTagIncludeDefinitionCollection.LowercaseDefinitionAttributes);
			}
		}
		public static XHTMLTagIncludeDefinitionCollection UppercaseTagLowercaseAttributes {
			get {
				return new XHTMLTagIncludeDefinitionCollection(XHTMLTagIncludeDefinitionCollection.UppercaseDefinitionElements,
					XHTMLTagIncludeDefinitionCollection.LowercaseDefinitionAttributes);
			}
		}
		// overloading the | operator to merge XHTMLTagIncludeDefinitions (combine IMG, SCRIPT etc into one collection arrays);
		public static XHTMLTagIncludeDefinitionCollection operator |(XHTMLTagIncludeDefinitionCollection c1, XHTMLTagIncludeDefinitionCollection c2) {
			// Concatenates both pairs of arrays, keeping duplicates. For example,
			// LowercaseTagLowercaseAttributes | UppercaseTagUppercaseAttributes yields eight
			// pairs, img/src through body/background, then IMG/SRC through BODY/BACKGROUND.
			ArrayList el = new ArrayList(c1.Elements);
			el.AddRange(c2.Elements);
			ArrayList attl = new ArrayList(c1.Attributes);
			attl.AddRange(c2.Attributes);
			return new XHTMLTagIncludeDefinitionCollection((string[])el.ToArray(typeof(string)),(string[])attl.ToArray(typeof(string)));
		}
	}
	internal class XHTMLTagIncludeDefinition {
		public string Tag;
		public string Attribute;
		public XHTMLTagIncludeDefinition(string tag, string attribute) {
			this.Tag = tag;
			this.Attribute = attribute;
		}
	}
	internal class XHTMLTagIncludeDefinitionEnumerator:IEnumerator {
		private XHTMLTagIncludeDefinitionCollection Collection = null;
		/// <summary>
		/// Starts before the first pair, so MoveNext must be called once before Current is valid.
		/// </summary>
		private int Index = -1;
		internal XHTMLTagIncludeDefinitionEnumerator(XHTMLTagIncludeDefinitionCollection collection) {
			this.Collection = collection;
		}
		public void Reset() {
			this.Index = -1;
		}
		public Object Current {
			// A new definition object is built on every read, so the one returned is never shared
			// with the collection.
			get { return new XHTMLTagIncludeDefinition(this.Collection.Elements[this.Index],this.Collection.Attributes[this.Index]); }
		}
		public bool MoveNext() {
			this.Index++;
			// The element count alone decides the end, so a shorter Attributes array makes Current
			// throw rather than stop.
			return this.Collection.Elements.Length > this.Index;
		}
	}
}
namespace Dalvotra.Utils.Mail {
	internal enum EncodingType {
		Multipart = 0,
		QoutedPrintable = 1,
		Base64 = 2
	}
}
