using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;

using it.Obmetec.tools.util.log;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace it.Obmetec.tools.util.compression {
	/// <summary>
	/// Builds one zip from registered folders and single files. Registration only records them;
	/// nothing is read or written until Start.
	/// </summary>
	public class Zipper {
		private string filename;
		private Dictionary<string, string> singleFiles;
		private Dictionary<string, string> folders;

		private string password = string.Empty;
		private bool recursive = true;
		private List<string> exclude;

		private ZipOutputStream zip;

		public Zipper(string targetFilename) {
			filename = targetFilename;
			folders = new Dictionary<string, string>();
			singleFiles = new Dictionary<string, string>();
			exclude = new List<string>();
		}

		public string FileName {
			get { return filename; }
		}

		/// <summary>
		/// Imposta la password del pacchetto zip
		/// </summary>
		public string Password {
			set { password = value; }
		}

		/// <summary>
		/// Stabilisce se aggiungere al pacchetto zip anche le sotto cartelle
		/// Default = true
		/// </summary>
		public bool Recursive {
			set { recursive = value; }
		}

		/// <summary>
		/// Aggiunge una cartella al pacchetto zip specificando il percorso all'interno
		/// del pacchetto zip e la cartella sul file system
		/// </summary>
		public void AddFolder(string path, string folder) {
			// The first registration of an archive path wins. Later duplicates are ignored
			// silently.
			if (!folders.ContainsKey(path))
				folders.Add(path, folder);
		}

		/// <summary>
		/// Aggiunge un singolo file al pacchetto zip specificando il percorso all'interno
		/// del pacchetto zip e il file sul file system
		/// </summary>
		public void AddFile(string zipFile, string realFile) {
			if (!singleFiles.ContainsKey(zipFile))
				singleFiles.Add(zipFile, realFile);
		}

		/// <summary>
		/// Aggiunge il nome di un file da escludere dall'inserimento nel pacchetto zip
		/// </summary>
		public void AddExcluded(string filename) {
			// Exclusions match the bare file name, case-sensitively, in any folder. They apply
			// only to files reached through AddFolder.
			if (!exclude.Contains(filename))
				exclude.Add(filename);
		}

		/// <summary>
		/// Avvia la compressione
		/// </summary>
		public void Start() {
			if (folders.Count == 0 && singleFiles.Count == 0)
				throw new ApplicationException("Nessun file da aggiungere");

			// A bare file name has no folder to create: the zip goes to the current one.
			if (!String.IsNullOrEmpty(Path.GetDirectoryName(filename)) && !Directory.Exists(Path.GetDirectoryName(filename)))
				Directory.CreateDirectory(Path.GetDirectoryName(filename));

			// File.Create overwrites any existing archive at this path.
			zip = new ZipOutputStream(File.Create(filename));
			zip.SetLevel(9);
			zip.Password = password;

			try {
				foreach (string folderPath in folders.Keys) 
					AddFoldersToZip(folderPath, folders[folderPath]);

				foreach (string zipFile in singleFiles.Keys) 
					AddSingleFile(zipFile, singleFiles[zipFile]);
			} catch (Exception ex) {
				throw new ApplicationException("Zipper error", ex);
			} finally {
				// Runs even after a failure, so a partial archive is left on disk.
				zip.Finish();
				zip.Close();
			}
		}

		/// <summary>
		/// Subfolders are written before the current folder's files. Archive paths follow the
		/// folder names: root "docs" with subfolder "C:\x\img" gives "docs\img".
		/// </summary>
		private void AddFoldersToZip(string root, string folder) {
			if (recursive) {
				string[] subFolders = Directory.GetDirectories(folder);
				foreach(string nextFolder in subFolders)
					AddFoldersToZip(Path.Combine(root, Path.GetFileName(nextFolder)), nextFolder);
			}
			
			AddFilesToZip(root, folder);
		}

		private void AddFilesToZip(string root, string folder) {
			// Folder roots get a trailing backslash so a file name can be appended: "docs" becomes
			// "docs\", while "" stays "" and its files land at the archive root.
			root = FixRoot(root, false);
			string[] files = Directory.GetFiles(folder);
			foreach (string file in files)
				if (!exclude.Contains(Path.GetFileName(file))) 
					AddSingleFile(root + Path.GetFileName(file), file);
		}

		private void AddSingleFile(string path, string file) {
			// One leading backslash is removed so the entry path is not rooted.
			path = FixRoot(path, true);

			using (FileStream fs = File.OpenRead(file)) {
				// The file is copied in 1 KB chunks. The entry size is set from the file length
				// before the entry is opened.
				byte[] buffer = new byte[1024];
				int readLen = fs.Read(buffer, 0, buffer.Length);

				ZipEntry entry = new ZipEntry(path);
				// The entry carries the time of zipping, not the file's own modification time.
				entry.DateTime = DateTime.Now;
				entry.Size = fs.Length;
				zip.PutNextEntry(entry);

				while (readLen > 0) {
					zip.Write(buffer, 0, readLen);
					readLen = fs.Read(buffer, 0, buffer.Length);
				}

				fs.Close();
			}
		}

		private string FixRoot(string root, bool isFile) {
			if (root.StartsWith("\\"))
				root = root.Remove(0, 1);

			if (!isFile && !root.Equals("") && !root.EndsWith("\\"))
				root += "\\";

			return root;
		}

        /// <summary>
        /// Crea un pacchetto zip contenente tutti i file della cartella ("sourceDirectory")
        /// principale senza considerare le sottocartelle.
        /// </summary>
        /// <param name="zipFileName">Nome del pacchetto Zip</param>
        /// <param name="sourceDirectory">Cartella da inserire nel pacchetto Zip</param>
        public static void CreateZip(string zipFileName, string sourceDirectory) {
            CreateZip(zipFileName, sourceDirectory, false, string.Empty);
        }

        /// <summary>
        /// Crea un pacchetto zip contenente tutti i file della cartella ("sourceDirectory") selezionata.
        /// Possibile scegliere di considerare la ricorsione sulle sottocartelle.
        /// </summary>
        /// <param name="zipFileName">Nome del pacchetto Zip</param>
        /// <param name="sourceDirectory">Cartella da inserire nel pacchetto Zip</param>
        /// <param name="recurse">Indica se considerare o meno la ricorsione nelle sottocartelle</param>
        public static void CreateZip(string zipFileName, string sourceDirectory, bool recurse) {
            CreateZip(zipFileName, sourceDirectory, recurse, string.Empty);
        }

        /// <summary>
        /// Crea un pacchetto zip contenente tutti i file della cartella ("sourceDirectory") selezionata.
        /// Possibile scegliere di considerare la ricorsione sulle sottocartelle.
        /// E' possibile dare la lista dei file da escludere
        /// </summary>
        /// <param name="zipFileName">Nome del pacchetto Zip</param>
        /// <param name="sourceDirectory">Cartella da inserire nel pacchetto Zip</param>
        /// <param name="recurse">Indica se considerare o meno la ricorsione nelle sottocartelle</param>
        /// <param name="fileFilter">Formato: "file1[,file2]*"</param>
        public static void CreateZip(string zipFileName, string sourceDirectory, bool recurse, string fileFilter) {
            // The filter string is passed unchanged to FastZip as the file filter, with an empty
            // directory filter.
            FastZip fz = new FastZip();
            fz.CreateZip(zipFileName, sourceDirectory, recurse, fileFilter, string.Empty);
        }

        /// <summary>
        /// dato il nome del file da comprimere , ritorna zippato
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="password"></param>
        public static string ZipFile(string sourceFileName,string password) {
            // "C:\a\report.txt" becomes "C:\a\report.zip". An existing file with that name is
            // overwritten.
            string zippedName = Path.Combine(Path.GetDirectoryName(sourceFileName), Path.GetFileNameWithoutExtension(sourceFileName) + ".zip");
            ZipFile(sourceFileName, zippedName, password);
            return zippedName;
        }

        /// <summary>
        /// scrive il file zippato nel targetFilename
        /// </summary>
        /// <param name="targetFilename"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="password"></param>
        public static void ZipFile(string sourceFileName, string targetFileName, string password)
        {
            ZipOutputStream zip = null;
            // The source is opened before the try block. If creating the target fails, the finally
            // block still closes the source.
            FileStream fs = File.OpenRead(sourceFileName);

            try
            {
                zip = new ZipOutputStream(File.Create(targetFileName));
                zip.SetLevel(9);
                zip.Password = password;

                byte[] buffer = new byte[1024];
                int readLen = fs.Read(buffer, 0, buffer.Length);

                ZipEntry entry = new ZipEntry(Path.GetFileName(sourceFileName));
                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;
                zip.PutNextEntry(entry);

                while (readLen > 0)
                {
                    zip.Write(buffer, 0, readLen);
                    readLen = fs.Read(buffer, 0, buffer.Length);
                }
                // The stream is closed here and again in finally. Closing a FileStream twice has
                // no further effect.
                fs.Close();

            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }

                if (zip != null)
                {
                    // Finish writes the archive's central directory. Without it the zip cannot be
                    // read.
                    zip.Finish();
                    zip.Close();
                    zip.Dispose();
                }
            }

        }

        /// <summary>
        /// Apre il pacchetto zip che gli viene passato come parametro e lo estrae 
        /// nella cartella che gli viene specificato.
        /// </summary>
        /// <param name="zipFile">Nome del file zip da aprire</param>
        /// <param name="targetFolder">Nome della cartella di destinazione</param>
        public static void ExtractZip(string zipFile, string targetFolder) {
            ExtractZip(zipFile, targetFolder, "");
        }

        public static void ExtractZip(string zipFile, string targetFolder, string password)
        {
            FastZip fz = new FastZip();
            // Empty folders in the archive are recreated. An empty password leaves FastZip's own
            // default in place.
            fz.CreateEmptyDirectories = true;
            if (!String.IsNullOrEmpty(password))
                fz.Password = password;
            fz.ExtractZip(zipFile, targetFolder, string.Empty);
		}
	}
}
