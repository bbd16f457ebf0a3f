/*
 * Wraps an Ftp client behind one-shot operations: listing, creating directories, downloading,
 * uploading and deleting files. Connection settings live in fields set by the constructors, the
 * properties or the FtpUNC URL parser. Each public operation calls setServer to open and log in a
 * fresh connection from those settings, does its work and disconnects before returning. Outcomes
 * are reported through the return value plus the ErrorMsg and InfoMsg strings, which each
 * operation clears, while State follows the last connection through the setState event handler.
 */
using System;
using it.Obmetec.tools.util.log;
using Rebex.Net;

namespace it.Obmetec.tools.util.ftp
{
	/// <summary>
	/// Summary description for FTP.
	/// </summary>
	public class IW2_ftp : IDisposable
	{
		string _Server, _UserName, _Password;
		public string InfoMsg
		{
			get { return _InfoMsg; }
			set { _InfoMsg = value; }
		}

		/// <summary>
		/// Copied unchanged to the client's Timeout in setServer for every new connection.
		/// </summary>
		int _timeout = 720000; //MAX MINUTES
		bool _UseSSL = false;

		public ConnectionMode Modo
		{
			get { return _Modo; }
			set { _Modo = value; }
		}

        public FtpState State
		{
			get{return _state;}
			set{_state = value;}
		}
		public string Filelist
		{
			get{return _filelist;}
			set{ _filelist=value;}
		}
		public int Port
		{
			get{return _port;}
			set{_port=value;}
		}
		public TrasfType TipoFile
		{
			get{return _TipoFile;}
			set { _TipoFile=value;}
		}
		public Proxy Proxy
		{
			get{return _proxy;}
			set{ _proxy=value;}
		}
		public string Server
		{
			get{return _Server;}
			set{ _Server=value;}
		}
		public string UserName
		{
			get{return _UserName;}
			set{_UserName=value;}
		}
		public string Password
		{
			get{return _Password;}
			set{ _Password=value;}
		}

		public bool UseSSL
		{
			get {return _UseSSL;}
			set { _UseSSL = value; }
		}



		public string ErrorMsg
		{
			get { return _ErrorMsg; }
			set { _ErrorMsg = value; }
		}

		public int Timeout
		{
			get {return _timeout; }
			set {_timeout = value; }
		}

		public string FtpUNC
		{
			get
			{
				return "ftp://" + _UserName + ":" + _Password + "@" + _Server + ":" + _port.ToString();
			}
			set
			{	// tento assegnazione
				try
				{
					string ftp_url = value.Replace("ftp://","");
					if(ftp_url.Contains("://"))
					{      // provo la versione SSL
						ftp_url = ftp_url.Replace("ftps://", "");
						_UseSSL = true;
					}
					_UserName = ftp_url.Split(':')[0];
					_Password = ftp_url.Split(':')[1].Split('@')[0];
					_Server = ftp_url.Split('@')[1].Split(':')[0];
					// With no ':' after the '@' the port falls back to 21, the standard FTP port;
					// "u:pw@h:2121" gives 2121.
					_port= ((ftp_url.Split('@')[1].Split(':').Length <= 1) ? 21 : Convert.ToInt32( ftp_url.Split('@')[1].Split(':')[1]));
				}
				catch(Exception)
				{
					// fallita
					_UserName = "";
					// After a parse failure the credentials and server are blanked, but the port
					// keeps its earlier value and UseSSL stays true if the ftps prefix was already
					// seen.
					_Password = "";
					_Server = "";
				}
			}
		}

		private string _ErrorMsg = "";

		/// <summary>
		/// Changed only by setState, so after an operation it shows the last state reported by that
		/// operation's connection.
		/// </summary>
		private FtpState _state = FtpState.Disconnected;
		private string _InfoMsg = "";
		private Proxy _proxy = null;
		private string _filelist="";
		
		private int _port=21;
        private TrasfType _TipoFile = TrasfType.BIN;
        private ConnectionMode _Modo = ConnectionMode.PASV;

		/// <summary>
		/// Every constructor calls LogManager.Init, so logging is initialised whichever overload is
		/// used.
		/// </summary>
		public IW2_ftp()
		{
			// inizializzo i log
			LogManager.Init();
		}

		public IW2_ftp(string server, string username, string pass)
		{
			_Server		= server;
			_UserName	= username;
			_Password	= pass;
			// inizializzo i log
			LogManager.Init();
		}

		public IW2_ftp(string server, string username, string pass, Proxy proxy)
		{
			_Server = server;
			_UserName = username;
			_Password = pass;
			_proxy = proxy;
			// Any non-null proxy turns secure transfers on; a null proxy leaves them off.
			_UseSSL = !(_proxy == null);
			// inizializzo i log
			LogManager.Init();
		}

		public IW2_ftp(string server, string username, string pass, Proxy proxy, ConnectionMode mode, TrasfType type)
		{
			_Server = server;
			_UserName = username;
			_Password = pass;
			_proxy = proxy;
			_UseSSL = !(_proxy == null);
			_Modo = mode;
			_TipoFile = type;
			// inizializzo i log
			LogManager.Init();
		}

		#region IDisposable Membri di

		/// <summary>
		/// Only suppresses finalization; no connection is kept in a field, since each operation
		/// opens and disconnects its own.
		/// </summary>
		public void Dispose()
		{
			System.GC.SuppressFinalize(this);
		}

		#endregion

		void IDisposable.Dispose()
		{
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Returns one FTPFileInfo per entry of remotePath, treating null or empty as the root "/".
		/// A failed connection gives an empty array; a missing directory also gives an empty array,
		/// with ErrorMsg saying so.
		/// </summary>
		public FTPFileInfo[] ListDirectory(string remotePath)
		{

			if(remotePath == null || remotePath == "")
				remotePath = "/";

			_ErrorMsg = "";
			_InfoMsg = "";
			_filelist = "";
			remotePath = this.putSlash(remotePath, "/", true);
			FtpList flist = new FtpList();

			Ftp cnn = this.setServer();

			if(cnn != null)
			{
				try
				{
					if(cnn.DirectoryExists(remotePath))
					{
						// The root "/" is listed without changing directory; longer paths are
						// entered first so GetList lists them.
						if (remotePath.Length > 1)	cnn.ChangeDirectory(remotePath);
						flist  = cnn.GetList();
					}
					else
					{
						_ErrorMsg = "Directory inesistente.";
					}
				}
				finally
				{
					// Disconnect runs in finally, so an exception from the listing still closes
					// the connection before it reaches the caller.
					cnn.Disconnect();
				}

				int index=0;

                FTPFileInfo[] files = new FTPFileInfo[flist.Count];

				foreach(FtpItem item in flist)
				{
					// Filelist gets every name followed by a comma, directories upper-cased and
					// files lower-cased: a directory "Img" and a file "A.txt" give "IMG,a.txt,".
					_filelist += (item.Type == FtpItemType.Directory ? item.Name.ToUpper() + "," : item.Name.ToLower() + ","  ); 
					files[index] = new FTPFileInfo();
					files[index].Date = item.Modified;
					files[index].FileName = item.Name;
					files[index].Flag = (item.Type == FtpItemType.Directory ? "D" : "F");
					files[index].Size = item.Size;
					index++;
				}
				return files;
			}
            else
                return new FTPFileInfo[0];
		}



		/// <summary>
		/// Returns true when the directory exists afterwards, including when it already existed, in
		/// which case InfoMsg says so; an exception during creation goes to ErrorMsg and returns
		/// false.
		/// </summary>
		public bool CreateDirectory(string remotePath)
		{
			_ErrorMsg = "";
			_InfoMsg = "";
			_filelist = "";


			if(remotePath == null || remotePath == "")
				remotePath = "/";


			
			remotePath = this.putSlash(remotePath, "/", true );

			// After normalisation "/" stays one character, while the shortest real name, such as
			// "/a/", has three, so anything shorter is refused as the root before connecting.
			if(remotePath.Length < 3)
			{
				_ErrorMsg = "Impossibile creare la root";
				return false;
			}


			Ftp cnn=this.setServer();

			if(cnn != null)
			{
				if(cnn.DirectoryExists(remotePath))
				{
					cnn.Disconnect();
					_InfoMsg = "Directory già esistente";
					return true;
				}
				else
				{
					try
					{

						cnn.CreateDirectory(remotePath);
						// Success is confirmed by asking the server again rather than relying on
						// CreateDirectory alone.
						bool created = cnn.DirectoryExists(remotePath);
						cnn.Disconnect();
					
						return created;
					}
					catch(Exception ecc)
					{
						_ErrorMsg = ecc.Message;
						cnn.Disconnect();
						return false;
					}
				}
			}
			else return false;

		}

		/// <summary>
		/// Downloads each name from remotePath into LocalPath over one connection, creating the
		/// local folder if needed. Per-file problems are appended to ErrorMsg and the loop
		/// continues; an exception for any file makes the result false. InfoMsg reports the total
		/// bytes when above zero.
		/// </summary>
		public bool DownloadFile(string remotePath, string LocalPath, string[] Names)
		{
			bool valret=true;
			long size=0;
			remotePath = this.putSlash(remotePath, "/", true);
			string localFilePath="";
			Ftp cnn=this.setServer();

			string remoteFilePath="";

			_ErrorMsg = "";
			_InfoMsg="";

			if(!System.IO.Directory.Exists(LocalPath))
				System.IO.Directory.CreateDirectory(LocalPath);

			if(cnn != null)
			{

				foreach(string Name in Names)
				{
					remoteFilePath = remotePath + Name;
					// Local paths get a backslash from the one-argument putSlash and remote paths
					// a forward slash: LocalPath "C:\tmp" and Name "a.txt" give "C:\tmp\a.txt".
					localFilePath = this.putSlash(LocalPath) + Name;
					try
					{

						if (cnn.FileExists(remoteFilePath))
						{
							size += cnn.GetFile(remoteFilePath, localFilePath);
						}	
						else
							_ErrorMsg += "file " + remoteFilePath + " inesistente. ";
					}
					catch(Exception objEccezione)
					{
						valret = false;
						_ErrorMsg +="file " + remoteFilePath + " errore : " + objEccezione.Message;
					}
				}

				cnn.Disconnect();

				if(size>0)
					_InfoMsg ="Trasferiti " + size.ToString() + " byte";
			}


			return valret;
		}

		/// <summary>
		/// The result is whether the local file exists after the attempt; a missing remote file
		/// leaves size at zero and puts the reason in ErrorMsg.
		/// </summary>
		public bool DownloadFile(string remotePath, string LocalPath, string Name)
		{
			bool valret = false;
			long size = 0;
			_ErrorMsg = "";
			_InfoMsg = "";

			remotePath = this.putSlash(remotePath, "/", true);

			string localFilePath = this.putSlash(LocalPath) + Name;

			if(!System.IO.Directory.Exists(LocalPath))
				System.IO.Directory.CreateDirectory(LocalPath); 


			string remoteFilePath = remotePath + Name;
			Ftp cnn = this.setServer(); //allcation objet
			
			if(cnn != null)
			{



				try
				{
					if(cnn.FileExists(remoteFilePath))
					{
						size = cnn.GetFile(remoteFilePath, localFilePath);
					}					
					else
						_ErrorMsg = "File " + remoteFilePath + " inesistente.";
					

					cnn.Disconnect();

					if(size>0)
						_InfoMsg ="Trasferiti " + size.ToString() + " byte";

					valret = System.IO.File.Exists(localFilePath);
				}
				catch(Exception objEccezione)
				{
                    // The connection may already be closed when the exception arrives, so it is
                    // disconnected only while its state is not Disconnected.
                    if (cnn.State != FtpState.Disconnected) cnn.Disconnect();

					valret = false;
					ErrorMsg = objEccezione.Message;

				}
			}
			
			return valret;
		}

		/// <summary>
		/// Uploads each name from LocalPath to remotePath over one connection; a missing local file
		/// or a per-file exception sets the result to false and is appended to ErrorMsg, and the
		/// remaining files are still tried.
		/// </summary>
		public bool UploadFile(string remotePath, string LocalPath, string[] Names)
		{

			bool valret = true;
			long size = 0;
			_ErrorMsg = "";
			_InfoMsg = "";
			remotePath = this.putSlash(remotePath, "/", true);
			string localFilePath = "";
			Ftp cnn = this.setServer(); //allcation objet

			string remoteFilePath="";

			if(cnn != null)
			{

				foreach(string Name in Names)
				{

					remoteFilePath = remotePath + Name;

					localFilePath = this.putSlash(LocalPath) + Name;


					try
					{

						if(System.IO.File.Exists(localFilePath))
						{
							size += cnn.PutFile(localFilePath, remoteFilePath);
						}
						else
						{
							valret=false;
							_ErrorMsg +="file " + localFilePath + " inesistente. ";
						}
					}
					catch(Exception objEccezione)
					{
						valret = false;
						_ErrorMsg += "file " + localFilePath + " in errore : " + objEccezione.Message;
					}
				}

				cnn.Disconnect();

				if(size>0)
					_InfoMsg ="Trasferiti " + size.ToString() + " byte";
			}
			

			return valret;
		}

		/// <summary>
		/// Changes to remotePath before PutFile, so a missing remote directory raises an exception
		/// and returns false with its message. The result is whether the remote file exists
		/// afterwards, checked even when the local file was missing.
		/// </summary>
		public bool UploadFile(string remotePath, string LocalPath, string Name)
		{

			bool valret = false;
			long size = 0;
			_ErrorMsg = "";
			_InfoMsg = "";

			remotePath = this.putSlash(remotePath, "/", true);

			string localFilePath = this.putSlash(LocalPath) + Name;

			string remoteFilePath = remotePath + Name;
			Ftp cnn = this.setServer(); //allcation objet

			if(cnn != null)
			{

				try
				{
					cnn.ChangeDirectory(remotePath);
					
					if(System.IO.File.Exists(localFilePath))
					{
						size = cnn.PutFile(localFilePath, remoteFilePath);
					}
					else
						_ErrorMsg = "file " + localFilePath + " inesistente ";

					valret = cnn.FileExists(remoteFilePath);
					cnn.Disconnect();

					if(size>0)
						_InfoMsg ="trasferiti " + size.ToString() + " byte";
				
				}
				catch(Exception objEccezione)
				{
					if(cnn.State != FtpState.Disconnected)cnn.Disconnect();

					valret = false;
					ErrorMsg = objEccezione.Message;
				}
			}
				

			return valret;
		}


		/// <summary>
		/// Returns true when the file is absent afterwards, so a file that was already missing also
		/// gives true, with InfoMsg noting it.
		/// </summary>
		public bool DeleteFile(string remotePath, string Name)
		{
			bool valret = false;
			long size = 0;
			_ErrorMsg = "";
			_InfoMsg = "";

			remotePath = this.putSlash(remotePath, "/", true);

			string remoteFilePath = remotePath + Name;
			Ftp cnn = this.setServer(); //allcation objet
				
			if(cnn != null)
			{

				try
				{
					if(cnn.FileExists(remoteFilePath))
						cnn.DeleteFile(remoteFilePath);
					else
						_InfoMsg = "file " + remoteFilePath + " inesistente.";

					valret = !(cnn.FileExists(remoteFilePath));
					cnn.Disconnect();


					if(size>0)
						_InfoMsg = "Eliminati " + size.ToString() + " byte";
				}
				catch(Exception objEccezione)
				{
					if(cnn.State != FtpState.Disconnected)cnn.Disconnect();

					valret = false;
					ErrorMsg = objEccezione.Message;
				}

			}
			

			return valret;
		}




		/// <summary>
		/// Subscribed to StateChanged of each connection in setServer; copies the new state into
		/// State.
		/// </summary>
		public void setState(object sender, FtpStateChangedEventArgs e)
		{
			_state = e.NewState;
		}

		#region Fasi interne


		/// <summary>
		/// Defaults to a backslash, the separator used for local paths.
		/// </summary>
		private  string putSlash(string path)
		{
			return putSlash(path,"\\");
		}

		private  string putSlash(string path, string slash)
		{
			return putSlash(path,slash,false);
		}

		/// <summary>
		/// Optionally prefixes and always suffixes the separator once: ("data", "/", true) gives
		/// "/data/", and "/data/" stays unchanged. A null path throws, since StartsWith or EndsWith
		/// is called on it.
		/// </summary>
		private  string putSlash(string path, string slash, bool Iniziale)
		{
			if(Iniziale)
			{
				if(!path.StartsWith(slash))
					path = slash + path;
			}

			if(!path.EndsWith(slash))
				path = path + slash;

			return path;
		}

		/// <summary>
		/// Builds, configures and logs in a new connection from the current fields and returns it,
		/// or null on any failure; callers test for null and disconnect what they receive.
		/// </summary>
		private Ftp setServer()
		{

			Ftp cnn		= new Ftp();

			// Hooked before Connect so every state change of this connection reaches setState.
			cnn.StateChanged += new FtpStateChangedEventHandler(setState);
		

			try
			{

				// Passive mode is used only for ConnectionMode.PASV; any other mode turns it off.
				cnn.Passive		= _Modo == ConnectionMode.PASV; 

				if (_proxy != null)
				{
					cnn.Proxy.AuthenticationMethod = FtpProxyAuthentication.Basic ;
					cnn.Proxy.Host = _proxy.Server;
					cnn.Proxy.Password = _proxy.PassProxy;
					cnn.Proxy.Port = _proxy.Port;
					cnn.Proxy.UserName = _proxy.UserProxy;
					cnn.Proxy.ProxyType = _proxy.Type;
				}

				cnn.SecureTransfers = _UseSSL;
				cnn.TransferType = _TipoFile;
				cnn.Timeout		= _timeout;

				// InfoMsg collects the strings returned by Connect and Login.
				_InfoMsg		= "cnn : " + cnn.Connect(_Server, _port);
				_InfoMsg		= _InfoMsg + "usr : " + cnn.Login(_UserName, _Password);
				return cnn;
			}
			catch(Exception objEccezione)
			{
                if (cnn.State != FtpState.Disconnected) 
					cnn.Disconnect();
				// The failure is appended to ErrorMsg on a new line rather than replacing it, and
				// the client is disposed because no caller receives it.
				_ErrorMsg = _ErrorMsg + Environment.NewLine + objEccezione.Message;

				cnn.Dispose();

				return null;
			}
			

		}

		#endregion

	}



 
	/// <summary>
	/// Proxy settings read by setServer; Server and Port are recomputed from ServerUrl on each read
	/// rather than set directly.
	/// </summary>
	public class Proxy
	{
		private string _server;
		private int _port;
 
		public enum proxyType
		{
			none = 0,
			http = 4,
			sck4a = 2,
			sck4 = 1,
            sck5 = 3,
			user = 6,
			open = 7,
			site = 5

		}
		public int Port
		{
			get {
				try
				{
					// Port is the text after the last ':', e.g. "proxy.local:8080" gives 8080;
					// with no ':' or a non-numeric tail the last cached value is returned, which
					// starts at 0.
					int index =	ServerUrl.LastIndexOf(':');
					if(index > -1) _port = Convert.ToInt32(ServerUrl.Substring( index +1));
					return _port;
				}
				catch(Exception)
				{
					return _port;
				}}
		}
		public string Server
		{
			get 
			{
				try
				{
				// Server is the text before the last ':', e.g. "proxy.local:8080" gives
				// "proxy.local"; with no ':' or one at position 0 the cached value is returned,
				// which is null until a successful parse.
				int  index =	ServerUrl.LastIndexOf(':');
				if(index < ServerUrl.Length && index > 0) _server = ServerUrl.Substring(0,index);
				return _server;
				}
				catch(Exception)
				{
					return _server;
				}
			}
		}
		public string ServerUrl="";		
		public string UserProxy="";
		public string PassProxy="";
		/// <summary>
		/// Defaults to sck5; setServer copies it into the client's proxy type.
		/// </summary>
		public proxyType Type = proxyType.sck5;
		public Proxy(){}
	}

	/// <summary>
	/// ListDirectory sets only Flag, Size, Date and FileName; the other fields keep their empty
	/// defaults.
	/// </summary>
	public class FTPFileInfo
	{
		public string Attibutes="";
		public string Flag="";
		public string Owner="";
		public string Group="";
		public long Size=0;
		public DateTime Date = DateTime.MinValue;
		public string FileName="";
		public FTPFileInfo(){}

	}
}
