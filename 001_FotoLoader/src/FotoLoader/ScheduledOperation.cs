/*
 * Reads a separated-value file of vehicles, turns each row into a vehicle object, writes them as
 * one XML stock document, zips it if the configured name asks for it, and sends the result.
 * InvioSchedulatoCSV drives the whole run: csvLoader fills a DataTable, the converter maps rows,
 * Serializzatore writes the XML into a fresh timestamped temp folder, and Form1.Send transmits it.
 * The logger must be initialised before any logging call, which is why Init comes first.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Diagnostics;

using ForeignData;

using it.Obmetec.tools.util.compression;

namespace FotoLoader
{
	class ScheduledOperation
	{
		internal static void InvioSchedulatoCSV(Properties.Settings Option)
		{
            it.Obmetec.tools.util.log.LogManager.Init();

			//Controllo file esiste

			if ( ! File.Exists(Option.Percorsocsv + @"\" + Option.NomeFilecsv))
			{
				writeLog("FotoLoader", "Il FotoLoader non ha eseguito il processo: il file " + Option.NomeFilecsv + " non è presente. ", EventLogEntryType.Information);
				// A missing CSV ends the run quietly with an Information entry, before any temp
				// folder exists.
				return;
			}

			ArrayList vector = new ArrayList ();
            it.Obmetec.tools.util.log.loggers.LoggerBase log = it.Obmetec.tools.util.log.LogManager.Logger;

			log.Info("Legge il csv " + Option.Percorsocsv + @"\" + Option.NomeFilecsv + " e lo mette in una tabella.");

			DataTable veicoli=getVeicolifromCSV(Option);

			it.Obmetec.tools.util.log.LogManager.Logger.Info("Converte e trasferisce in un array di oggetti " + veicoli.Rows.Count.ToString() + " righe");
			foreach (DataRow row  in veicoli.Rows) 
				  vector.Add( converter.getusatoVeicolo(row));

			it.Obmetec.tools.util.log.LogManager.Logger.Info("Riempie l'oggetto da parsare");
			Stock_usato s=new Stock_usato();
			// ToArray with a type needs every converted row to be a Stock_usatoVeicolo_usato, or
			// it throws InvalidCastException.
			s.Items = (Stock_usatoVeicolo_usato[]) vector.ToArray(typeof(Stock_usatoVeicolo_usato));

			string temp = getTempDir();
			string destFileName = temp + @"\" + Path.ChangeExtension(Option.NomeFile,".xml");
            // Every "*" in the configured name becomes "_" plus month, day, 24-hour hour, minutes
            // and seconds, e.g. "stock*.xml" becomes "stock_0315141530.xml".
            destFileName = destFileName.Replace("*", getTimestamp());

			Serializzatore .Serializza (s, typeof(Stock_usato), destFileName);
			it.Obmetec.tools.util.log.LogManager.Logger.Info("Preparato file xml " + destFileName);

			// The comparison is case-sensitive; e.g. NomeFile "stock*.zip" yields
			// "stock_0315141530.xml" and then "stock_0315141530.zip", while ".ZIP" sends plain
			// XML.
			if (Path.GetExtension(Option.NomeFile).Equals(".zip")) 
			{
				string destFileZip = Path.ChangeExtension(destFileName, ".zip");
				// Zips only files matching the XML base name plus "*.xml" taken from the temp
				// folder where the XML was written.
				Zipper.CreateZip(destFileZip, temp, false, System.IO.Path.GetFileNameWithoutExtension(destFileName) + "*.xml");
                destFileName = destFileZip;
			}

			Form1 f=new Form1();
			String esito= f.Send(destFileName);
			it.Obmetec.tools.util.log.LogManager.Logger.Info("Invio eseguito : " + esito);

			try 
			{
				it.Obmetec.tools.util.log.LogManager.Logger.Info("Pulizia della cartella " + temp);
				// The temp folder, including the XML and zip, is removed only after Send returns;
				// if this throws, the CSV is not archived and the run ends with a Warning.
				Directory.Delete(temp, true);

				if (!Directory.Exists(Option.Percorsocsv + @"\spediti"))
					Directory.CreateDirectory(Option.Percorsocsv + @"\spediti");

				it.Obmetec.tools.util.log.LogManager.Logger.Info("Spostamento file csv");
				// A CSV of the same name archived by an earlier run is replaced, as File.Move
				// does not overwrite.
				if (File.Exists(Option.Percorsocsv + @"\spediti" + @"\" + Option.NomeFilecsv)) File.Delete(Option.Percorsocsv + @"\spediti" + @"\" + Option.NomeFilecsv);
				File.Move(Option.Percorsocsv + @"\" + Option.NomeFilecsv, Option.Percorsocsv + @"\spediti" + @"\" + Option.NomeFilecsv);
				writeLog("FotoLoader", "Il FotoLoader ha eseguito il processo con esito: " + esito, EventLogEntryType.Information);
			}
			catch (Exception e)
			{
                it.Obmetec.tools.util.log.LogManager.Logger.Error("Errore pulizia : " + e.Message);
				writeLog("FotoLoader", "Pulizia files : " + e.Message, EventLogEntryType.Warning);
			}

		}

		private static string getTimestamp()
		{
			DateTime d=DateTime.Now ;
			// The year is left out, and two calls within the same second return the same text.
			return "_" + d.ToString("MMddHHmmss");
		}

		private static DataTable getVeicolifromCSV(Properties.Settings Option)
		{
			csvLoader cs=new csvLoader ();
			DataTable  v=cs.Load(Option.Percorsocsv + @"\" + Option.NomeFilecsv , Option.Separatorecsv);
			return v;
		}

		/// <summary>
		/// Any exception from EventLog.WriteEntry is discarded, so event logging can never abort a
		/// run.
		/// </summary>
		private static void writeLog (string source, string message, EventLogEntryType eventLogEntryType)
		{
			try
			{
				EventLog.WriteEntry(source, message, eventLogEntryType);
			}
			catch
			{}
		}

		private static string getTempDir()
		{
			// A folder left with the same timestamped name is wiped and recreated, so each run
			// starts with an empty folder such as "ftl_0315141530.tmp".
			string path = System.IO.Path.GetTempPath() + @"\ftl" + getTimestamp() + ".tmp";
			if(Directory.Exists(path))
				Directory.Delete(path, true);
			Directory.CreateDirectory(path);
			return path;
		}

	}
}
