/*
 * Reads settings from three places: the web.config opened in the constructor, string values under
 * the local machine registry read through LoadKey and written through WriteKey, and small queries
 * on the SQL Server databases whose connection strings that config holds. The constructor has to
 * succeed first, because the connection-string and appSettings getters read _config. Each version
 * getter runs its query on every call. As a side effect it fills the cached update dates and
 * _DataCD, which DataCD, ObmetecDBDate and ObmetecDB2Date then return. Most getters turn a failure
 * into "" or null instead of throwing.
 */
using System;
using System.Data;
using System.IO;
using System.Configuration;
using System.Data.SqlClient;
using System.Web.Configuration;

using Microsoft.Win32;
using System.Diagnostics; 

using it.Obmetec.tools.util.log;

namespace it.Obmetec.tools.util.common
{
    /// <summary>
    /// Gathers settings for the web application from its web.config, from registry values under
    /// HKLM\SOFTWARE\OBMETECWEB\&lt;project&gt;, and from version queries on the databases. Many
    /// getters read the registry or query a database on every call.
    /// </summary>
    public class configLoader
    {
        /// <summary>
        /// Virtual path passed to OpenWebConfiguration. The constructor sets it from the registry
        /// root path, ProtectConfigSections reuses it, and the public setter can replace it.
        /// </summary>
        private string _configPath="";
        private string _configFilePath="";
        private Configuration _config = null;
        /// <summary>
        /// Physical application folder taken from the registry once, in the constructor.
        /// ApplicationVersion looks for the bin folder under it.
        /// </summary>
        private string _AppPath="";
        /// <summary>
        /// Third column of tbl_QRT_PRD. Either version query fills it as a side effect, and an
        /// empty value makes DataCD reload it.
        /// </summary>
        private string _DataCD="";


        /// <summary>
        /// Update dates from the first column of tbl_QRT_PRD in the first and second databases.
        /// Each stays empty until its version query has read a row.
        /// </summary>
        private string _dataAggiornamento = "";
        private string _dataAggiornamento2 = "";

        public string DataCD
        {
            get
            {
                // An empty value, whether never loaded or stored empty by the database, makes
                // every read run the query again. getObmetec2Version also writes _DataCD, so this
                // can hold the second database's value if that query ran last.
                if (_DataCD.Equals(""))
                    getObmetecVersion();
                return _DataCD;
            }
        }


        public Configuration Config {
			get { return _config; }
            set { _config = value; }
        }

        // --------------------------------------------------------------
        //  configLoader()
        //
        //  Carica la configurazione in base al path.
        // --------------------------------------------------------------
        public configLoader()
        {
            // rootPath is a registry lookup. When the value is missing it returns "", and that
            // empty path still goes to OpenWebConfiguration.
            _configPath = rootPath;
            try
            {
                // A second registry lookup. The copy stored here is the one ApplicationVersion
                // uses later.
                _AppPath = AppPath;
                // idWebSite falls back to "1" when the registry has no WebSiteID. The config is
                // opened for the root path within that site id.
                _config = WebConfigurationManager.OpenWebConfiguration(_configPath, idWebSite);
                _configFilePath = _config.FilePath;
            }
            catch (Exception) {

                // If opening the site-specific config fails for any reason, the failure is logged.
                // The config is then opened again from the same registry root path with no site
                // id. Failures in this second attempt are not caught and leave the constructor as
                // exceptions.
                LogManager.Logger.Error("Errore lettura config : " + _configPath + " di "+ ApplicationName+" del sito " +idWebSite);
                _configPath =LoadKey("rootPath", "Obmetecweb2Path");
                _config = WebConfigurationManager.OpenWebConfiguration(_configPath);
                _configFilePath = _config.FilePath;
                return;
            }

        }



        public string ConfigPath
        {
            get { return _configPath ;}
            set { _configPath = value; }
        }

        public string ConfigFilePath
        {
            get { return _configFilePath; }
            set { _configFilePath = value; }
        }

        public string ObmetecConcConnString
        {
            get
            {
                try
                {
                    // A missing entry makes the indexer return null and ToString throw. The catch
                    // then returns null, with no built-in account, so the queries that use it
                    // return "". The three getters below work the same way.
                    string temp = _config.ConnectionStrings.ConnectionStrings["ObmetecWebConnectionString"].ToString();
                    return temp;
                }
                catch
                {
                    return null;
                }
            }
        }

        public string ObmetecConnString
        {
            get
            {
                try
                {
                    string temp = _config.ConnectionStrings.ConnectionStrings["ObmetecConnectionString"].ToString();
                    return temp;
                }
                catch
                {
                    return null;
                }
            }
        }


        public string Obmetec2ConnString
        {
            get
            {
                try
                {
                    string temp = _config.ConnectionStrings.ConnectionStrings["Obmetec2ConnectionString"].ToString();
                    return temp;
                }
                catch
                {
                    return null;
                }
            }
        }

        public string SessionConnString
        {
            get
            {
                try
                {
                    return _config.ConnectionStrings.ConnectionStrings["ObmetecSessionConnectionString"].ToString();
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Constant value. The constructor's error log includes it.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return "ObmetecWeb2";
            }
        }

        public string ApplicationVersion
        {
            get
            {
                string appsettings = "bin";
                // Resolves to "<AppPath>\bin\ObmetecBusinessObjectLibrary.dll". Returns "" when
                // the file is missing.
                return GetAssemblyVersion(Path.Combine(_AppPath, appsettings)+ "\\ObmetecBusinessObjectLibrary.dll");
            }
        }

        /// <summary>
        /// Restituisce la data di aggiornamento del database Obmetec
        /// </summary>
        public string ObmetecDBDate {
            // Follows the same lazy pattern as DataCD. The query it triggers also refreshes
            // _DataCD from the first database.
            get {
                if (_dataAggiornamento.Equals(""))
                    getObmetecVersion();
                return _dataAggiornamento;
            }
        }

        public string ObmetecDB2Date
        {
            get
            {
                // Queries the second database. That query overwrites _DataCD as well.
                if (_dataAggiornamento2.Equals(""))
                    getObmetec2Version();
                return _dataAggiornamento2;
            }
        }

        /// <summary>
        /// Not cached: every read opens a connection and runs the query, which also refreshes the
        /// update date and _DataCD.
        /// </summary>
        public string ObmetecDBVersion
        {
            get
            {
                return getObmetecVersion();
            }
        }

        public string Obmetec2DBVersion
        {
            get
            {
                return getObmetec2Version();
            }
        }

        /// <summary>
        /// Calls the scalar function in the database named by ObmetecWebConnectionString.
        /// </summary>
        public string ObmetecConcDBVersion
        {
            get 
            {
                return getConcVersion();
            }
        }

        /// <summary>
        /// Se presente, mi torna l'AppSettings del progetto mobile. Chiave "MACAddress" 
        /// (non ho trovato sistemi standard configurabili via web.config per leggere
        ///  appSettings del'applicazione di default...).
        /// </summary>
        public string IpCodiceClienteWebFarm
        {
            get
            {
                try
                {
                    // If the MACAddress key is missing, the indexer returns null and .Value
                    // throws. If _config is null, the read throws too. The catch turns both cases
                    // into "".
                    string ipccwf = _config.AppSettings.Settings["MACAddress"].Value;
                    return ipccwf;
                }
                catch
                {
                    return "";
                }
            }
        }

        public string ProxyURI
        {
            get
            {
                // The proxy address, user and password each come from a separate value under the
                // Install registry project. They are read fresh on every access and are "" when
                // the value is absent.
                string proxy = LoadKey("PROXY", "Install");
                return proxy;
            }
        }

        public string ProxyUser
        {
            get
            {
                string user = LoadKey("URPRX", "Install");
                return user;
            }
        }

        public string ProxyPwd
        {
            get
            {
                string pwd = LoadKey("PSWPRX", "Install");
                return pwd;
            }
        }


        public string BackupDir
        {
            get
            {
                string mypath = LoadKey("BackupPath", "AggiornamentoOnLine");
                return mypath;
            }
        }


        public string RunUpdate {
            get
            {
                string chiave = LoadKey("RunUpdate", "AggiornamentoOnLine");
                return chiave;
            }
            set
            {
                // WriteKey returns "" on success and the exception text on failure, so this Info
                // line is empty when the write works. Errors raised inside WriteKey's try blocks
                // are logged rather than thrown to the setter's caller.
                LogManager.Logger.Info(WriteKey("RunUpdate", "AggiornamentoOnLine", value));
            }
        }


        public string SMTPserver
        {
            get
            {
                
                // Runs a query on every read and returns the first column of the first row of
                // tbl_ANAG_SERVER.
                string chiave = getSMTP();
                return chiave;
            }
        }



		public string ASPImagePath
		{
			get
			{
				try
				{
					// Follows the same pattern as the MACAddress lookup: a missing key or an
					// unloaded config gives "".
					string ipccwf = _config.AppSettings.Settings["ImagesBaseFolder"].Value;
					return ipccwf;
				}
				catch
				{
					return "";
				}
			}
		}


		public string rootPath{
			get
			{
				// Comes from the registry, not the config. The constructor passes this value to
				// OpenWebConfiguration.
				return LoadKey("rootPath", "Obmetecweb2Path");
			}
		}

		public string soloOnLine
		{
			get
			{
				return LoadKey("soloONLINE", "AggiornamentoOnLine");
			}
		}

        public string idWebSite
        {
            get
            {
                string sIdWebSite = LoadKey("WebSiteID", "Obmetecweb2Path");
                // Both a missing value and an empty value fall back to site id "1".
                if (string.IsNullOrEmpty(sIdWebSite))
                {
                    sIdWebSite = "1";
                }
                return sIdWebSite;
            }
        }


		public string AppPath
		{
			get
			{
				return LoadKey("Path", "Obmetecweb2Path");
			}
		}



		public string FotoUpdateDate
		{
			get
			{
				return LoadKey("DataFoto", "AggiornamentoOnLine");
			}
		}


		public string mobilePath
		{
			get
			{
				// Uses the same value name as AppPath but under a different registry project, so
				// the two paths are set independently.
				return LoadKey("Path", "ObmetecwebMobile");
			}
		}


		public string mobileVersion
		{
			get
			{
				return LoadKey("Version","ObmetecwebMobile");
			}
		}

        public string actionResult
        {
            get
            {
                // The backslash in the project name makes LoadKey open a subkey one level below
                // Install.
                return LoadKey("ActionResult", "Install\\CurrentInstall");
            }
        }


		public string schedulerPath
		{
			get
			{
				return LoadKey("SchedulerPath", "AggiornamentoOnLine");
			}
		}


		public string schedulerVersion
		{
			get
		    {
                // schedulerPath is read from the registry on every call. The executable's version
                // is looked up in that folder, giving "" when the file is absent.
                return GetAssemblyVersion(schedulerPath + "\\ObmetecScheduler.exe");
		    }
		}

		public string OnLineVersion
		{
			get
			{
                return GetAssemblyVersion(schedulerPath + "\\AggiornamentoOnLine.dll");
			}
		}


        /// <summary>
        /// Returns the Win32 file version resource, not the assembly version.
        /// </summary>
        public string GetAssemblyVersion(string assembly)
        {
            char[] sep = ",".ToCharArray();
            char[] sep2 = "=".ToCharArray();
            
            try
            {
                // The existence check handles a missing file without an exception. A missing file
                // and a file that throws while being read both give "".
                if (System.IO.File.Exists(assembly))
                {
                    FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(assembly);
                    return myFileVersionInfo.FileVersion;
                }
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Cripta  (encrypt = true) o decripta (encrypt = false)  le sezioni critiche del web.config:
        /// -connectionStrings element - for connection strings
        /// -sessionState element - for out-of-process sessions
        /// </summary>
        /// <param name="encrypt"></param>
        public void ProtectConfigSections(bool encrypt)
        {              
            
            // Opens a new Configuration object from _configPath instead of using _config, so this
            // call does not update the cached _config. Both sections are toggled first, and then a
            // single Save writes the file.
            Configuration config = WebConfigurationManager.OpenWebConfiguration(_configPath);

            bool changed;

            changed = ProtectSection(config.GetSection("connectionStrings"), encrypt);
            changed = ProtectSection(config.GetSection("system.web/sessionState"), encrypt);
            // Save config object changes
            config.Save();
        }


        /// <summary>
        /// Restituisce l'indirizzo del mailserver
        /// </summary>
        /// <returns></returns>
        private string getSMTP()
        {
            // The command is created outside the try, but the connection opens inside it. The
            // using block closes the connection even when the loop returns early.
            SqlConnection my_conn = new SqlConnection(ObmetecConcConnString);
            SqlCommand my_command = new SqlCommand("SELECT * from tbl_ANAG_SERVER", my_conn);

            try
            {
                using (my_conn)
                {
                    my_conn.Open();
                    SqlDataReader myrdr = my_command.ExecuteReader();
                    // The loop acts as an if: the first row is returned at once, and an empty
                    // table falls through to the final "".
                    while (myrdr.Read())
                        return Convert.ToString(myrdr[0]);
                }
            }
            catch
            {
                return "";
            }
            return "";

        }


        /// <summary>
        /// Returns true only when it changed the protection state. A section already in the
        /// requested state is left as it is. DataProtectionConfigurationProvider uses Windows DPAPI
        /// with machine-level keys by default, so the protected file can only be decrypted on the
        /// machine that wrote it.
        /// </summary>
        private bool ProtectSection(ConfigurationSection section,
            bool encrypt)
        {
            // Encrypt the section if it is not already protected
            if (encrypt == true)
            {
                if (!section.SectionInformation.IsProtected)
                {
                    section.SectionInformation.ProtectSection(
                        "DataProtectionConfigurationProvider");

                    return true;
                }
            }
            // Decrypt the section if it is not already decrypted.
            else
            {
                if (section.SectionInformation.IsProtected)
                {
                    section.SectionInformation.UnprotectSection();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the value's string form, or "" on any failure after logging it.
        /// </summary>
        private string LoadKey(string key, string NomeProgetto)
        {

            //--------------- LETTURA CHIAVE DI REGISTRO ----------------------------            


            string appname = "OBMETECWEB";

            string keyname = key;

            RegistryKey LocalMachineKey = Registry.LocalMachine;

            // Example: LoadKey("WebSiteID", "Obmetecweb2Path") opens
            // HKLM\SOFTWARE\OBMETECWEB\Obmetecweb2Path read-only. OpenSubKey returns null if that
            // key is missing.
            RegistryKey RootKey = LocalMachineKey.OpenSubKey(@"SOFTWARE\" + appname + @"\" + NomeProgetto, false);
            string keyvalue = string.Empty;
            try
            {
                // GetValue returns null for a missing value, and RootKey is null for a missing
                // key. In both cases the call chain throws NullReferenceException, which the first
                // catch logs as a key that was not found.
                keyvalue = RootKey.GetValue(keyname).ToString();
                RootKey.Close();
                RootKey = null;
                LocalMachineKey.Close();
                LocalMachineKey = null;

            }
            catch (NullReferenceException)
            {
                LogManager.Logger.Error("Chiave " + key + " non trovata.");
                keyvalue = string.Empty;
                if (RootKey != null) RootKey.Close();
                RootKey = null;
                LocalMachineKey = null;
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("Errore di lettura registry.", ex);
                keyvalue = string.Empty;
                if (RootKey != null) RootKey.Close();
                RootKey = null;
                LocalMachineKey = null;
            }
            return keyvalue;
        }


        /// <summary>
        /// Returns "" on success or the exception message on failure.
        /// </summary>
        private string WriteKey(string key, string NomeProgetto, string value)
        {

            //------------- SCRITTURA CHIAVE DI REGISTRO ----------------------------        


            string appname = "OBMETECWEB";
            string keyname = key;
            string ret = "";

            RegistryKey LocalMachineKey = Registry.LocalMachine;
            // The key is opened writable outside the try, so an exception from OpenSubKey itself
            // reaches the caller.
            RegistryKey RootKey = LocalMachineKey.OpenSubKey(@"SOFTWARE\" + appname + @"\" + NomeProgetto, true);
            try
            {
                RootKey.SetValue(keyname, value);

            }
            catch (NullReferenceException)
            {
                // A missing project key makes OpenSubKey return null, so SetValue throws
                // NullReferenceException. This branch then creates the whole path with
                // CreateSubKey and writes the value again.
                try
                {
                    RootKey = LocalMachineKey.CreateSubKey(@"SOFTWARE\" + appname + @"\" + NomeProgetto);
                    RootKey.SetValue(keyname, value);
                }
                catch (Exception ex1)
                {
                    LogManager.Logger.Error("Tentativo creazione chiave fallito : " + ex1.Message);
                    ret = ex1.Message;
                }
                
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("Errore di lettura registry.", ex);
                ret = ex.Message;
            }

            // Closes whichever key was opened or created, on success and failure alike, before the
            // result is returned.
            if (RootKey != null) RootKey.Close();
            RootKey = null;
            LocalMachineKey.Close();
            LocalMachineKey = null;
            return ret;
        }


        private string getConcVersion()
        {
            SqlConnection my_conn = new SqlConnection(ObmetecConcConnString);
            // Selects the scalar function's result, so the first column of the single row is the
            // version text. No row, or any failure, gives "".
            SqlCommand my_command = new SqlCommand("SELECT  dbo.SpDbVersionWeb2()", my_conn);

            try
            {
                using (my_conn)
                {
                    my_conn.Open();
                    SqlDataReader myrdr = my_command.ExecuteReader();
                    while (myrdr.Read())
                        return Convert.ToString(myrdr[0]);
                }
            }
            catch
            {
                return "";
            }
            return "";
        }


        /// <summary>
        /// Restituisce la versione del database Obmetec
        /// Iskra = data di aggiornamento
        /// sTRIAL3 = versione
        /// PRDX = codice CD
        /// </summary>
        /// <returns>la versione del database Obmetec</returns>
        private String getObmetecVersion()
        {
            string version = "";

            SqlConnection my_conn = new SqlConnection(ObmetecConnString);
            // Reads every row of tbl_QRT_PRD. Each row overwrites the date, CD code and version,
            // so when there are several rows the last one wins.
            SqlCommand my_command = new SqlCommand("SELECT ISKRA, sTRIAL3, PRDX  from tbl_QRT_PRD ", my_conn);

            try
            {
                using (my_conn)
                {
                    my_conn.Open();
                    SqlDataReader myrdr = my_command.ExecuteReader();
                    while (myrdr.Read())
                    {
                        
                        _dataAggiornamento = Convert.ToString(myrdr[0]);
                        _DataCD= Convert.ToString(myrdr[2]);
                        version =Convert.ToString(myrdr[1]);
                    }
                }
            }
            catch
            {
                // On failure the method returns "", and _dataAggiornamento and _DataCD keep
                // whatever was stored most recently.
                return "";
            }
            return version;
        }
        #region getLastObmetecVersion()
        /// <summary>
        /// Restituisce la versione del database Obmetec 
        /// </summary>
        /// <returns>la versione del database Obmetec</returns>
        private String getObmetec2Version()
        {
            string version = "";


            SqlConnection my_conn = new SqlConnection(Obmetec2ConnString);
            // Queries the same table in the second database, but takes the version from sTRIAL4
            // instead of sTRIAL3.
            SqlCommand my_command = new SqlCommand("SELECT ISKRA, sTRIAL4, PRDX  from tbl_QRT_PRD ", my_conn);

            try
            {
                using (my_conn)
                {
                    my_conn.Open();
                    SqlDataReader myrdr = my_command.ExecuteReader();
                    while (myrdr.Read())
                    {

                        _dataAggiornamento2 = Convert.ToString(myrdr[0]);
                        // This query also writes _DataCD, so whichever version query ran last
                        // decides what DataCD returns.
                        _DataCD = Convert.ToString(myrdr[2]);
                        version = Convert.ToString(myrdr[1]);
                    }
                }
            }
            catch
            {
                return "";
            }
            return version;
        }
        #endregion

    }
}
