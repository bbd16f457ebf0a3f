/*
 * Covers three parts of it.Obmetec.tools. LogManager is checked by reading the log files beside
 * the test binaries, with other configuration files tried in separate application domains. Zipper
 * is checked by packing files and extracting them again. FileIO is checked by writing text, XML
 * and binary files and by formatting numbers. The logging test leaves logging initialised at the
 * end for the tests that follow.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using it.Obmetec.tools.util.compression;
using it.Obmetec.tools.util.file;
using it.Obmetec.tools.util.log;
using Xunit;

namespace Tests
{
	public class ToolsTests
	{
		public static string ReadShared(string file)
		{
			// FileShare.ReadWrite lets the file be read while the logger still has it open for
			// writing.
			using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				return r.ReadToEnd();
		}

		public static string Bin(string name)
		{
			// Resolves names against the test binaries' folder, where the log files are read from.
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
		}

		/// <summary>Runs action in a new application domain that reads config as its configuration file.</summary>
		internal static void InDomain(string config, CrossAppDomainDelegate action, string data)
		{
			// ApplicationBase is the current one, so the new domain loads the same assemblies;
			// only the configuration file differs.
			AppDomainSetup setup = new AppDomainSetup();
			setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
			setup.ConfigurationFile = config;
			AppDomain domain = AppDomain.CreateDomain("run", null, setup);
			try
			{
				// The callback takes no arguments, so the marker travels as domain data and
				// LogWithoutSection reads it back with GetData.
				domain.SetData("data", data);
				// The delegate is a static method, so it runs in the new domain without an
				// instance having to cross over.
				domain.DoCallBack(action);
			}
			finally { AppDomain.Unload(domain); }
		}

		static void LogWithoutSection()
		{
			string marker = (string)AppDomain.CurrentDomain.GetData("data");
			LogManager.Init();
			LogManager.Logger.Info("default info " + marker);
			LogManager.Logger.Error("default error " + marker);
			LogManager.Shutdown();
		}

		[Fact]
		public void LoggingFollowsTheObmeteclogSection()
		{
			string marker = Guid.NewGuid().ToString("N");
			LogManager.Init();
			LogManager.Logger.Info("info " + marker);
			LogManager.Logger.Debug("debug " + marker);
			// Loggers named "custom" and "off" are expected to write to their own file and to
			// nowhere, respectively.
			log4net.LogManager.GetLogger("custom").Debug("custom " + marker);
			log4net.LogManager.GetLogger("off").Error("off " + marker);

			string log = ReadShared(Bin("log_dev.txt"));
			// The level is INFO, so the info line is written and the debug line is not.
			Assert.Contains("INFO  [Tests.ToolsTests.LoggingFollowsTheObmeteclogSection]  - info " + marker, log);
			Assert.DoesNotContain("debug " + marker, log);
			Assert.Contains("custom " + marker, ReadShared(Bin("log_custom.txt")));
			Assert.False(File.Exists(Bin("log_off.txt")));

			// Without the section the defaults apply: level ERROR.
			LogManager.Shutdown();
			// The main domain's logging has just been shut down, so only the other domain writes
			// to log_dev.txt; an empty <configuration/> has no obmeteclog section.
			string config = Server.File(Server.NewFolder(), "empty.config", Encoding.ASCII.GetBytes("<configuration/>"));
			InDomain(config, LogWithoutSection, marker);
			log = ReadShared(Bin("log_dev.txt"));
			Assert.Contains("default error " + marker, log);
			Assert.DoesNotContain("default info " + marker, log);

			// A section with enabled="false" turns logging off.
			string off = Server.File(Server.NewFolder(), "off.config", Encoding.ASCII.GetBytes("<configuration><configSections><section name=\"obmeteclog\" type=\"it.Obmetec.tools.util.log.configuration.ObmetecLogSection, it.Obmetec.tools\" /></configSections><obmeteclog enabled=\"false\" /></configuration>"));
			// The marker gets a suffix so that this run's line cannot be mistaken for the error
			// line written just before.
			InDomain(off, LogWithoutSection, marker + "off");
			Assert.DoesNotContain("default error " + marker + "off", ReadShared(Bin("log_dev.txt")));
			// Logging is started again in the main domain for later tests.
			LogManager.Init();
		}

		[Fact]
		public void ZipperPacksFoldersFilesAndPassword()
		{
			string src = Server.NewFolder(), other = Server.NewFolder();
			Directory.CreateDirectory(Path.Combine(src, "sub"));
			byte[] a = Encoding.ASCII.GetBytes("primo file"), b = { 0, 1, 2, 250 }, c = Encoding.ASCII.GetBytes("singolo");
			Server.File(src, "a.txt", a);
			Server.File(src, "escluso.txt", a);
			Server.File(Path.Combine(src, "sub"), "b.bin", b);
			// The folder nuova does not exist yet; Start is expected to create it.
			string zip = Path.Combine(Server.NewFolder(), "nuova", "pacco.zip");
			Zipper z = new Zipper(zip);
			// Files under src go into the archive below docs, keeping the sub folder, while
			// AddFile puts c.txt at the top level.
			z.AddFolder("docs", src);
			// Exclusion is by file name, so escluso.txt is left out.
			z.AddExcluded("escluso.txt");
			z.AddFile("c.txt", Server.File(other, "c.txt", c));
			z.Password = "segreta";
			z.Start();

			string dest = Server.NewFolder();
			Zipper.ExtractZip(zip, dest, "segreta");
			Assert.Equal(a, File.ReadAllBytes(Path.Combine(dest, "docs", "a.txt")));
			Assert.Equal(b, File.ReadAllBytes(Path.Combine(dest, "docs", "sub", "b.bin")));
			Assert.Equal(c, File.ReadAllBytes(Path.Combine(dest, "c.txt")));
			Assert.False(File.Exists(Path.Combine(dest, "docs", "escluso.txt")));
			// A wrong password makes extraction throw, and a Zipper with nothing added throws
			// ApplicationException on Start.
			Assert.ThrowsAny<Exception>(() => Zipper.ExtractZip(zip, Server.NewFolder(), "sbagliata"));
			Assert.Throws<ApplicationException>(() => new Zipper(zip).Start());

			// A bare file name zips into the current folder.
			string cwd = Environment.CurrentDirectory;
			// A bare name resolves against the current directory, which is restored in finally so
			// that other tests keep theirs.
			Environment.CurrentDirectory = Server.NewFolder();
			try
			{
				Zipper bare = new Zipper("nudo.zip");
				bare.AddFile("c.txt", Path.Combine(other, "c.txt"));
				bare.Start();
				Assert.True(File.Exists("nudo.zip"));
			}
			finally { Environment.CurrentDirectory = cwd; }
		}

		[Fact]
		public void CreateZipFiltersAndZipFileWritesBesideItsSource()
		{
			string src = Server.NewFolder();
			Server.File(src, "stock_1.xml", new byte[] { 1 });
			Server.File(src, "stock_1.csv", new byte[] { 2 });
			string zip = Path.Combine(Server.NewFolder(), "f.zip");
			// The pattern selects stock_1.xml only, so the CSV beside it is left out.
			Zipper.CreateZip(zip, src, false, "stock_1*.xml");
			string dest = Server.NewFolder();
			Zipper.ExtractZip(zip, dest);
			Assert.Equal(new[] { Path.Combine(dest, "stock_1.xml") }, Directory.GetFiles(dest));

			// The archive goes beside the source with the extension swapped, so stock_1.csv
			// becomes stock_1.zip.
			string zipped = Zipper.ZipFile(Path.Combine(src, "stock_1.csv"), "");
			Assert.Equal(Path.Combine(src, "stock_1.zip"), zipped);
			dest = Server.NewFolder();
			Zipper.ExtractZip(zipped, dest);
			Assert.Equal(new byte[] { 2 }, File.ReadAllBytes(Path.Combine(dest, "stock_1.csv")));
		}

		[Fact]
		public void FileIOWritesTextXmlAndBinaryFiles()
		{
			DataSet ds = new DataSet();
			DataTable t = ds.Tables.Add("righe");
			t.Columns.Add("Nome", typeof(string));
			t.Columns.Add("Numero", typeof(int));
			t.Columns.Add("Data", typeof(DateTime));
			// The first row checks that a line break inside a value becomes a space. The second
			// uses int.MinValue and DateTime.MinValue, which are written as empty fields.
			t.Rows.Add("riga" + Environment.NewLine + "uno", 1234, new DateTime(2024, 3, 5));
			t.Rows.Add("due", int.MinValue, DateTime.MinValue);
			string folder = Server.NewFolder();

			FileIO txt = new FileIO(Path.Combine(folder, "out.txt"), ";");
			Assert.Equal(txt.fileName, txt.WriteTXTFile(ds, null));
			// 1234 is written with Italian grouping as 1.234, and the date as day/month/year.
			Assert.Equal("Nome;Numero;Data" + Environment.NewLine + "riga uno;1.234;05/03/2024" + Environment.NewLine + "due;;" + Environment.NewLine,
				File.ReadAllText(txt.fileName));

			FileIO xml = new FileIO(Path.Combine(folder, "out.xml"));
			Assert.Equal(xml.fileName, xml.WriteXMLFile(ds));
			DataSet back = new DataSet();
			back.ReadXml(xml.fileName);
			Assert.Equal("due", back.Tables["righe"].Rows[1]["Nome"]);

			FileIO bin = new FileIO(Path.Combine(folder, "out.bin"));
			Assert.Equal(bin.fileName, bin.WriteBinaryFile(new byte[] { 9, 8, 7 }));
			Assert.Equal(new byte[] { 9, 8, 7 }, File.ReadAllBytes(bin.fileName));
			// With Append set, the next write adds to the end of the file instead of replacing it.
			bin.Append = true;
			bin.WriteBinaryFile(new byte[] { 6 });
			Assert.Equal(new byte[] { 9, 8, 7, 6 }, File.ReadAllBytes(bin.fileName));

			// Italian numbers whatever the machine's culture, zero included, decimals kept.
			CultureInfo current = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				// The second argument adds thousands grouping: 1234.5 prints as 1234,5 without it
				// and 1.234,5 with it. Decimals come out as given, so 2.75 prints as 2,75.
				Assert.Equal(new[] { "1234,5", "0", "2,75", "0", "1.234,5" },
					new[] { FileIO.print(1234.5, false), FileIO.print(0, false), FileIO.print(2.75m, false), FileIO.print(0.0, true), FileIO.print(1234.5, true) });
			}
			finally { Thread.CurrentThread.CurrentCulture = current; }
		}
	}
}
