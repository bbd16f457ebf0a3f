/*
 * Checks IW2_ftp against a real pyftpdlib server on loopback. xUnit builds a new instance for each
 * test, so each test starts its own server with user "user" and password "secret" and gets an
 * empty local folder; Dispose stops the server. Client puts the chosen password into FtpUNC, which
 * the client splits into user, password, host and port, as the first test shows.
 */
using System;
using System.IO;
using it.Obmetec.tools.util.ftp;
using Xunit;

namespace Tests
{
	public class FtpTests : IDisposable
	{
		/// <summary>
		/// {0} is the free port and {1} the server's folder, both filled in by Server.
		/// </summary>
		public const string Arguments = "-m pyftpdlib -i 127.0.0.1 -p {0} -u user -P secret -d {1} -w";
		readonly Server ftp = new Server(Arguments);
		readonly string local = Server.NewFolder();

		public void Dispose() { ftp.Dispose(); }

		IW2_ftp Client(string password)
		{
			IW2_ftp client = new IW2_ftp();
			client.FtpUNC = "ftp://user:" + password + "@127.0.0.1:" + ftp.Port;
			return client;
		}

		[Fact]
		public void FtpUNCSplitsItsParts()
		{
			IW2_ftp client = new IW2_ftp();
			client.FtpUNC = "ftp://mario:pw@ftp.example:2121";
			Assert.Equal(new object[] { "mario", "pw", "ftp.example", 2121 }, new object[] { client.UserName, client.Password, client.Server, client.Port });
			client.FtpUNC = "ftp://mario:pw@ftp.example";
			// With no port in the address the client uses 21, and FtpUNC then reads back with the
			// port added.
			Assert.Equal(21, client.Port);
			Assert.Equal("ftp://mario:pw@ftp.example:21", client.FtpUNC);
		}

		[Fact]
		public void UploadsListsDownloadsAndDeletes()
		{
			IW2_ftp client = Client("secret");
			Assert.False(client.CreateDirectory("/"));
			Assert.Equal("Impossibile creare la root", client.ErrorMsg);
			Assert.True(client.CreateDirectory("in"));
			Assert.True(Directory.Exists(Path.Combine(ftp.Folder, "in")));
			// An existing directory counts as success, with an information message instead of an
			// error; leading and trailing slashes are accepted.
			Assert.True(client.CreateDirectory("/in/"));
			Assert.Equal("Directory già esistente", client.InfoMsg);
			Assert.True(client.CreateDirectory("/in/sotto"));

			Server.File(local, "uno.txt", new byte[] { 1, 2, 3 });
			Server.File(local, "DUE.bin", new byte[] { 4, 5 });
			Assert.True(client.UploadFile("in", local, "uno.txt"));
			Assert.Equal("trasferiti 3 byte", client.InfoMsg);
			// One missing name makes the whole call false, yet the files that do exist are still
			// sent, as the next check shows.
			Assert.False(client.UploadFile("/in/", local, new[] { "DUE.bin", "manca.txt" }));
			Assert.Contains("manca.txt inesistente", client.ErrorMsg);
			Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(ftp.Folder, "in", "DUE.bin")));

			FTPFileInfo[] files = client.ListDirectory("/in");
			Assert.Equal(3, files.Length);
			// Filelist is a comma list with a trailing comma. Here directories appear in upper
			// case and files in lower case, unlike FileName, which keeps the server's spelling.
			// Ordinal sorting puts "SOTTO" first because 'S' sorts before 'd'.
			Assert.Equal(new[] { "SOTTO", "due.bin", "uno.txt" }, SortedNames(client.Filelist));
			Assert.Equal(2, Array.Find(files, f => f.FileName == "DUE.bin").Size);
			Assert.Equal("D", Array.Find(files, f => f.FileName == "sotto").Flag);
			Assert.Empty(client.ListDirectory("/nessuna"));
			Assert.Equal("Directory inesistente.", client.ErrorMsg);

			string down = Path.Combine(local, "giu");
			Assert.True(client.DownloadFile("/in", down, "uno.txt"));
			Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(down, "uno.txt")));
			Assert.False(client.DownloadFile("/in", down, "manca.txt"));
			Assert.Contains("/in/manca.txt inesistente", client.ErrorMsg);
			// Unlike upload, a download of several names returns true even when one is missing,
			// and still records the error.
			Assert.True(client.DownloadFile("/in", down, new[] { "DUE.bin", "manca.txt" }));
			Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(down, "DUE.bin")));
			Assert.Contains("/in/manca.txt inesistente", client.ErrorMsg);

			Assert.True(client.DeleteFile("/in", "uno.txt"));
			Assert.False(File.Exists(Path.Combine(ftp.Folder, "in", "uno.txt")));
		}

		static string[] SortedNames(string list)
		{
			// TrimEnd drops the trailing comma so Split yields no empty last name; an empty list
			// gives one empty string.
			string[] names = list.TrimEnd(',').Split(',');
			Array.Sort(names, StringComparer.Ordinal);
			return names;
		}

		[Fact]
		public void ActiveAsciiTransfersAndAWrongPassword()
		{
			IW2_ftp active = Client("secret");
			active.Modo = ConnectionMode.ACTV;
			active.TipoFile = TrasfType.ASCII;
			Server.File(local, "testo.txt", new byte[] { 65, 10, 66 });
			Assert.True(active.UploadFile("/", local, "testo.txt"));
			// Only the file's presence is checked, since an ASCII transfer may change line
			// endings.
			Assert.True(File.Exists(Path.Combine(ftp.Folder, "testo.txt")));

			IW2_ftp wrong = Client("sbagliata");
			Assert.False(wrong.UploadFile("/", local, "testo.txt"));
			// The server's refusal comes back through ErrorMsg rather than as an exception.
			Assert.Contains("Authentication failed", wrong.ErrorMsg);
		}
	}
}
