using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using FotoLoader;
using FotoLoader.Properties;
using it.Obmetec.tools.util.compression;
using Xunit;

namespace Tests
{
	public class FotoLoaderSendTests : IDisposable
	{
		const string Csv = "targa;codstock;chilometri;prezzointernet;destinazione;statouso_carrozzeria;spesaeffet_carrozzeria;spesaprev_meccanica;colorest;colorint_descrizione;garanzia;sede\n"
			+ "AB123CD;101;45000;12500;demolizione;buono;300;150;Rosso;Nero;S;MI\n"
			+ "XY987ZW;102;n.d.;9000;2;;;;;;N;RM\n"
			+ "ZZ000ZZ;103;1000;5000;1\n";

		readonly Server ftp = new Server(FtpTests.Arguments);

		public FotoLoaderSendTests()
		{
			Settings.Default["IndirizzoFtp"] = "ftp://user:secret@127.0.0.1:" + ftp.Port;
			Settings.Default["CartellaRemota"] = "/";
		}

		public void Dispose() { ftp.Dispose(); }

		static string Run(string nomeFile, bool withCsv)
		{
			Settings settings = Settings.Default;
			settings["Percorsocsv"] = Server.NewFolder();
			settings["NomeFilecsv"] = "usato.csv";
			settings["Separatorecsv"] = ";";
			settings["NomeFile"] = nomeFile;
			if (withCsv) File.WriteAllText(Path.Combine(settings.Percorsocsv, "usato.csv"), Csv);
			ScheduledOperation.InvioSchedulatoCSV(settings);
			return settings.Percorsocsv;
		}

		static string Sent(string folder, string pattern)
		{
			string[] files = Directory.GetFiles(folder, pattern, SearchOption.AllDirectories);
			Assert.Single(files);
			return files[0];
		}

		static XmlNodeList Nodes(string file, string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("s", "http://tempuri.org/IntegrationSchema.xsd");
			return doc.SelectNodes(path, ns);
		}

		static void AssertStock(string xml)
		{
			XmlNodeList v = Nodes(xml, "/s:Stock_usato/s:veicolo_usato");
			Assert.Equal(2, v.Count);
			Assert.Equal(new[] { "AB123CD", "MI", "45000", "12500", "Rottamazione", "S" },
				new[] { v[0]["targa"].InnerText, v[0]["Stock_ID"]["sede"].InnerText, v[0]["chilometri"].InnerText, v[0]["prezzointernet"].InnerText, v[0]["info"]["destinazione"].InnerText, v[0]["info"]["garanzia"].InnerText });
			Assert.Equal("CarrozzeriaBuono", v[0]["statouso"].InnerText);
			Assert.Equal("Spese di carrozzeria300S", v[0]["speseripristinoeffet"].InnerText);
			Assert.Equal("Spese di meccanica150N", v[0]["speseripristinoprev"].InnerText);
			Assert.Equal(new[] { "Rosso", "E", "Nero", "I" },
				new[] { v[0]["colorest"]["Descrizione"].InnerText, v[0]["colorest"]["Esterno_Interno"].InnerText, v[0]["colorint"]["Descrizione"].InnerText, v[0]["colorint"]["Esterno_Interno"].InnerText });

			Assert.Equal(new[] { "XY987ZW", "RM", "Commerciante", "N" },
				new[] { v[1]["targa"].InnerText, v[1]["Stock_ID"]["sede"].InnerText, v[1]["info"]["destinazione"].InnerText, v[1]["info"]["garanzia"].InnerText });
			Assert.Null(v[1]["chilometri"]);
			Assert.Null(v[1]["speseripristinoeffet"]);
			Assert.Null(v[1]["colorest"]);
		}

		[Fact]
		public void ScheduledRunSendsTheStockAsXmlAndAsZip()
		{
			string csv = Run("stock*.xml", true);
			string xml = Sent(ftp.Folder, "*");
			Assert.Matches(@"/stock_\d{10}\.xml$", xml);
			AssertStock(xml);
			Assert.True(File.Exists(Path.Combine(csv, "spediti", "usato.csv")));
			Assert.False(File.Exists(Path.Combine(csv, "usato.csv")));
			string log = ToolsTests.ReadShared(ToolsTests.Bin("log_dev.txt"));
			Assert.Contains("Converte e trasferisce in un array di oggetti 3 righe", log);
			Assert.Contains("Invio eseguito : trasferiti", log);

			// The next CSV of the same name is archived in place of the one already sent.
			File.WriteAllText(Path.Combine(csv, "usato.csv"), Csv);
			ScheduledOperation.InvioSchedulatoCSV(Settings.Default);
			Assert.False(File.Exists(Path.Combine(csv, "usato.csv")));

			foreach (string sent in Directory.GetFiles(ftp.Folder)) File.Delete(sent);
			Run("stock*.zip", true);
			string zip = Sent(ftp.Folder, "*");
			Assert.Matches(@"/stock_\d{10}\.zip$", zip);
			string unzipped = Server.NewFolder();
			Zipper.ExtractZip(zip, unzipped);
			AssertStock(Sent(unzipped, "*.xml"));

			File.Delete(zip);
			Run("stock*.xml", false);
			Assert.Empty(Directory.GetFiles(ftp.Folder));
		}

		[Fact]
		public void InviaSendsReducedPhotosWithTheirArchive()
		{
			string folder = Server.NewFolder();
			string big = FotoLoaderWindowTests.Photo(folder, "grande.jpg", 1600, 1200);
			string small = FotoLoaderWindowTests.Photo(folder, "piccola.jpg", 300, 200);
			string tall = FotoLoaderWindowTests.Photo(folder, "alta.jpg", 900, 1400);
			using (Form1 form = new Form1())
			{
				form.Show();
				for (int i = 0; i < 3; i++) form.btnNuovo.PerformClick();
				ImageControl usato = (ImageControl)form.panelVeicoli.Controls[0], nuovo = (ImageControl)form.panelVeicoli.Controls[1];
				usato.Targa = "AB123CD";
				usato.FOTO1 = big;
				usato.FOTO3 = small;
				nuovo.Telaio = "VIN0001";
				nuovo.Tipo_Stock = "Nuovo";
				nuovo.FOTO2 = tall;
				((ImageControl)form.panelVeicoli.Controls[2]).FOTO1 = small;

				form.btnInvia.PerformClick();
				Assert.StartsWith("trasferiti", form.lblEsito.Text);
			}

			string unzipped = Server.NewFolder();
			Zipper.ExtractZip(Sent(ftp.Folder, "*.zip"), unzipped);
			XmlNodeList images = Nodes(Sent(unzipped, "fotostock.xml"), "/s:Archivio_fotostock/s:Immagine");
			Assert.Equal(3, images.Count);
			Assert.Equal("AB123CD|1|AB123CD_1.jpg|N", Row(images[0]));
			Assert.Equal("AB123CD|3|AB123CD_3.jpg|N", Row(images[1]));
			Assert.Equal("VIN0001|2|VIN0001_2.jpg|S", Row(images[2]));
			Assert.Equal(4, Directory.GetFiles(unzipped).Length);
			using (Image reduced = Image.FromFile(Path.Combine(unzipped, "AB123CD_1.jpg")))
				Assert.Equal(new Size(800, 600), reduced.Size);
			using (Image reduced = Image.FromFile(Path.Combine(unzipped, "VIN0001_2.jpg")))
				Assert.True(reduced.Width <= 600 && reduced.Height == 800, reduced.Size.ToString());
			Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(Path.Combine(unzipped, "AB123CD_3.jpg")));

			// Reduced to a width, a photo keeps its format.
			string byWidth = Path.Combine(folder, "ridotta.jpg");
			Assert.Equal(byWidth, new FotoResizer().ImageResize(big, 800, 600, byWidth));
			using (Image reduced = Image.FromFile(byWidth))
				Assert.Equal(new object[] { ImageFormat.Jpeg, new Size(800, 600) }, new object[] { reduced.RawFormat, reduced.Size });
		}

		static string Row(XmlNode image)
		{
			return image["targa"].InnerText + image["telaio"].InnerText + "|" + image["posizione"].InnerText + "|" + image["nomefile"].InnerText + "|" + image["isStockNuovo"].InnerText;
		}

		[Fact]
		public void ConversionRules()
		{
			string csv = Server.File(Server.NewFolder(), "r.csv", System.Text.Encoding.ASCII.GetBytes("a|b|c\n1|2|3\n4\n"));
			DataTable loaded = new csvLoader().Load(csv, "|");
			Assert.Equal(3, loaded.Columns.Count);
			Assert.Equal("3", loaded.Rows[0]["c"]);
			Assert.Equal(DBNull.Value, loaded.Rows[1]["b"]);
			Assert.Empty(new csvLoader().Load(csv + ".manca", ";").Columns);

			DataTable t = new DataTable();
			foreach (string c in "flag,flag2,data,numero,intero,stato,stato2,cap,cap2,nullo,destinazione,spesaeffet_interni,colorint".Split(','))
				t.Columns.Add(c);
			DataRow row = t.Rows.Add("S", "s", "2020-13-45", "12x", "42", "MEDIO", "", "123", "123456", null, "Esportazione", "50", "Beige");
			bool specified;
			Assert.Equal(FLAG.S, fieldConvert.ToFlag("flag", row, out specified));
			Assert.True(specified);
			Assert.Equal(FLAG.N, fieldConvert.ToFlag("flag2", row, out specified));
			Assert.Equal(FLAG.S, fieldConvert.ToFlag("privacy", row, out specified));
			Assert.True(specified);
			Assert.Equal(FLAG.Item, fieldConvert.ToFlag("assente", row, out specified));
			Assert.False(specified);
			Assert.Equal(FLAG.Item, fieldConvert.ToFlag("nullo", row, out specified));
			Assert.False(specified);
			Assert.Equal(DateTime.MinValue, fieldConvert.ToDate("data", row, out specified));
			Assert.False(specified);
			Assert.Equal(decimal.MinValue, fieldConvert.ToDecimal("numero", row, out specified));
			Assert.False(specified);
			Assert.Equal(42, fieldConvert.ToInt("intero", row, out specified));
			Assert.True(specified);
			Assert.Equal(STATO.Medio, fieldConvert.ToStato("stato", row, out specified));
			Assert.Equal(STATO.Scarso, fieldConvert.ToStato("stato2", row, out specified));
			Assert.True(specified);
			Assert.Equal(STATO.Scarso, fieldConvert.ToStato("nullo", row, out specified));
			Assert.False(specified);
			Assert.Equal("00123", fieldConvert.ToCap("cap", row));
			Assert.Equal("123456", fieldConvert.ToCap("cap2", row));

			Assert.Null(converter.getusatoVeicolo(row));
			Assert.Equal(DESTINAZIONE.Estero, converter.getInfoVeicolo(row).destinazione);
			foreach (string[] d in new[] { new[] { "9", "Nondisponibile" }, new[] { "Non Vendibile", "Nondisponibile" }, new[] { "concessionario", "Commerciante" }, new[] { "boh", "Privato" } })
			{
				row["destinazione"] = d[0];
				Assert.Equal(d[1], converter.getInfoVeicolo(row).destinazione.ToString());
			}
			Assert.Null(converter.getStatoUso(row));
			SpesaRipristino[] effettive = converter.getRipristino(row, "E");
			Assert.Equal(RIPRISTINO_DESCRIZIONE.Speseperinterni, effettive[0].descrizione);
			Assert.Equal(FLAG.S, effettive[0].effettiva);
			Assert.Empty(converter.getRipristino(row, "P"));
			Assert.Equal("Beige", converter.getColore(row, "I").Descrizione);
			Assert.Null(converter.getColore(row, "E"));
		}
	}
}
