/*
 * Moves files over HTTP with WebClient: it downloads files from a base URL into a local folder,
 * POSTs local files to a URL, and reads a remote home.txt listing into lines. Server, UseSSL and
 * the remote path combine into each URL, and setServer builds the shared client with proxy,
 * credentials and headers, while UploadFileZip uses CGWebClient with a long timeout instead.
 * Results come back as a bool, with failure text gathered in ErrorMsg and server replies or byte
 * counts in InfoMsg. Several calls change process-wide settings on WebRequest and
 * ServicePointManager, which affect other HTTP code in the same process.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Specialized;


namespace it.Obmetec.tools.util.http
{
	public class iw2_http
	{
		/// <summary>
		/// Fixed credentials that UploadDomus copies into UserName, Password and Domain; the
		/// password is the three parts joined, the middle one converted to text first.
		/// </summary>
		private const string CR_U = "USERNAME";
		private const string CR_P1 = "PASSWORD_PART_1";
		private const int CR_P2 = 0;
		private const string CR_P3 = "PASSWORD_PART_3";
		private const string CR_D = "DOMAIN";

		/// <summary>
		/// Extra query-string pairs; UploadFile attaches them to the client when there is at least
		/// one, and UploadFileZip does not use them.
		/// </summary>
		private System.Collections.Specialized.NameValueCollection _additionalQueryStringParams;
		public System.Collections.Specialized.NameValueCollection AdditionalQueryStringParams
		{
			get { return _additionalQueryStringParams; }
		}

		/// <summary>
		/// Lines from the last successful ListHome call; a failing call leaves the previous lines
		/// in place.
		/// </summary>
		private string[] _list;
		private string _Host = "";
		private string _UserName = "";
		private string _Password = "";
		private string _domain = "";
		/// <summary>
		/// Set by DownloadFile to a byte count and by the upload methods to the server's reply; a
		/// call that sets nothing leaves the old text.
		/// </summary>
		private string _infoMsg = "";
		private bool _UseSSL = false;
		private Proxy _proxy = null;
		private string _filelist = "";
		private int _port = 80;

		public string InfoMsg
		{
			get { return _infoMsg; }
			set { _infoMsg = value; }
		}
		public string Filelist
		{
			get { return _filelist; }
			set { _filelist = value; }
		}
		public int Port
		{
			get { return _port; }
			set { _port = value; }
		}
		public string Domain
		{
			get { return _domain; }
			set { _domain = value; }
		}
		public string Server
		{
			get { return _Host; }
			set { _Host = value; }
		}
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; }
		}
		public string Password
		{
			get { return _Password; }
			set { _Password = value; }
		}
		public bool UseSSL
		{
			get { return _UseSSL; }
			set { _UseSSL = value; }
		}
		public Proxy ProxyServer
		{
			get { return _proxy; }
			set { _proxy = value; }
		}

		/// <summary>
		/// UploadFile and UploadFileZip clear this first and then append one message per failed
		/// file; DownloadFile appends without clearing, so its messages follow any earlier text.
		/// </summary>
		private string _ErrorMsg = "";
		public string ErrorMsg
		{
			get
			{
				return _ErrorMsg;
			}
			set { _ErrorMsg = value; }
		}


		/// <summary>
		/// Creating the collection here lets UploadFile read its Count without a null check.
		/// </summary>
		public iw2_http()
		{
			_additionalQueryStringParams = new NameValueCollection();
		}

		/// <summary>
		/// Fetches home.txt from the given remote folder into the user's internet cache, keeps its
		/// lines in HomeList, deletes the local copy and returns the lines joined by newlines. Any
		/// failure, including DownloadFile reporting false, returns an empty string.
		/// </summary>
		public string ListHome(string path)
		{
			try
			{
				if (DownloadFile(path, Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "home.txt"))
				{
					// The file is read fully before it is deleted; if reading throws, the copy
					// stays in the cache and the catch returns an empty string.
					_list = File.ReadAllLines(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "home.txt"));
					File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "home.txt"));
				}
				else return "";
			}
			catch (Exception exc)
			{
				_ErrorMsg = exc.Message;
				return "";
			}
			return String.Join(Environment.NewLine, _list);
		}

		public string[] HomeList { get { return _list; } set { _list = value; } }

		public bool DownloadFile(string remotePath, string LocalPath, string[] Names)
		{
			bool result = true;
			remotePath = putSlash(remotePath, "/", true);
			string remote = _Host + remotePath;
			if (!_Host.StartsWith("http"))
			{
				string prefix = UseSSL ? "https://" : "http://";
				remote = prefix + _Host + remotePath;
			}
			string localPath = "";
			string remoteFile = "";
			WebClient client = setServer();
			foreach (string item in Names)
			{
				remoteFile = remote + item;
				localPath = Path.Combine(LocalPath, Path.GetFileName(item));
				try
				{
					client.DownloadFile(remoteFile, localPath);
				}
				catch (Exception exc)
				{
					result = false;
					_ErrorMsg += "file " + remoteFile + " errore : " + exc.Message;
				}
			}
			// The byte count reported is taken from the last response only, and is empty when it
			// came without Content-Length.
			if (client.ResponseHeaders != null && client.ResponseHeaders.Count > 2)
				_infoMsg = "Scaricati " + client.ResponseHeaders.Get("Content-Length") + " byte";
			client.Dispose();

			return result;
		}
		public bool DownloadFile(string remotePath, string LocalPath, string Name)
		{
			return DownloadFile(remotePath, LocalPath, new string[] { Name });
		}
		/// <summary>
		/// Unlike DownloadFile, remotePath is used as given with no slashes added, and every file
		/// is POSTed to that same URL. Each name is looked up in LocalPath by its file name alone;
		/// a missing file or a failed POST marks the result false and the loop continues.
		/// </summary>
		public bool UploadFile(string remotePath, string LocalPath, string[] Names)
		{
			bool result = true;
			_ErrorMsg = "";
			string remote = _Host + remotePath;
			if (!_Host.StartsWith("http"))
			{
				string prefix = UseSSL ? "https://" : "http://";
				remote = prefix + _Host + remotePath;
			}
			string localPath = "";
			WebClient client = setServer();
			string remoteFile = "";
			if (client != null)
			{
				// The collection is assigned to the client, so the same pairs go on every POST in
				// this call.
				if (_additionalQueryStringParams.Count > 0) client.QueryString = _additionalQueryStringParams;
				foreach (string item in Names)
				{
					remoteFile = remote;
					localPath = Path.Combine(LocalPath, Path.GetFileName(item));
					try
					{
						byte[] arebut = new byte[0];
						if (File.Exists(localPath))
						{
							arebut = client.UploadFile(remoteFile, "POST", localPath);
							if (arebut.Length > 0)
							{
								// Only a non-empty reply replaces InfoMsg, so after several files
								// it holds the last non-empty reply.
								_infoMsg = System.Text.Encoding.ASCII.GetString(arebut);
							}
						}
						else
						{
							result = false;
							_ErrorMsg += "file " + localPath + " inesistente. ";
						}
					}
					catch (Exception exc)
					{
						result = false;
						_ErrorMsg += "file " + localPath + " in errore : " + exc.Message;
						// The inner exception's message is added when present, since the outer
						// message alone may not show the cause.
						if (exc.InnerException != null) _ErrorMsg += " inner error = " + exc.InnerException.Message;
					}
				}
			}
			client.Dispose();

			return result;
		}

		/// <summary>
		/// Overwrites UserName, Password and Domain with the built-in credentials, which stay set
		/// for later calls on this instance, then uploads one file to uploadweb.aspx under the
		/// trimmed remote folder; e.g. " up " becomes "up/uploadweb.aspx".
		/// </summary>
		public bool UploadDomus(string remotePath, string LocalPath, string Name)
		{
			_UserName = CR_U;
			_Password = CR_P1 + Convert.ToString(CR_P2) + CR_P3;
			_domain = CR_D;
			remotePath = putSlash(remotePath.Trim(), "/") + "uploadweb.aspx";
			return UploadFile(remotePath, LocalPath, Name);
		}
		public bool UploadFile(string remotePath, string LocalPath, string Name)
		{
			return UploadFile(remotePath, LocalPath, new string[] { Name });
		}
		/// <summary>
		/// Uploads one file with CGWebClient rather than setServer, so ProxyServer, UserName and
		/// the extra query-string pairs are not applied here. Returns false, with a message in
		/// ErrorMsg, when the file is missing or the POST fails.
		/// </summary>
		public bool UploadFileZip(string remotePath, string LocalPath, string Name)
		{
			bool result = true;
			_ErrorMsg = "";
			string remote = _Host + remotePath;
			if (!_Host.StartsWith("http"))
			{
				string prefix = UseSSL ? "https://" : "http://";
				remote = prefix + _Host + remotePath;
			}
			string localPath = "";
			CGWebClient client = new CGWebClient();
			string remoteFile = "";
			if (client != null)
			{
				remoteFile = remote;
				localPath = Path.Combine(LocalPath, Path.GetFileName(Name));
				// Sets the process-wide default proxy to the system proxy, which also affects
				// other WebRequest users, and gives the same proxy to this client.
				System.Net.WebRequest.DefaultWebProxy = System.Net.WebRequest.GetSystemWebProxy();
				client.Proxy = System.Net.WebRequest.DefaultWebProxy;
				client.Headers[HttpRequestHeader.ContentEncoding] = System.Text.Encoding.Default.EncodingName;
				client.Headers[HttpRequestHeader.ContentType] = "application/x-zip-compressed";
				client.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (compatible; MSIE 7.0; Windows NT 5.1)";
				// Turning off Expect: 100-continue makes the POST send its body at once instead of
				// first waiting for the server's go-ahead; the setting is process-wide.
				System.Net.ServicePointManager.Expect100Continue = false;

				// Milliseconds, so 1,500,000 is 25 minutes; CGWebClient copies it onto each
				// HttpWebRequest it creates.
				client.Timeout = 1500000;
				if (File.Exists(localPath))
				{
					try
					{
						byte[] arebut = client.UploadFile(remoteFile, "POST", localPath);
						// The reply bytes are read as ASCII, so any byte above 127 comes out as a
						// question mark.
						_infoMsg = System.Text.Encoding.ASCII.GetString(arebut);
					}
					catch (Exception exc)
					{
						result = false;
						_ErrorMsg += "file " + localPath + " in errore : " + exc.Message;
					}
				}
				else
				{
					result = false;
					_ErrorMsg += "file " + localPath + " inesistente.";
				}
			}
			client.Dispose();

			return result;
		}

		/// <summary>
		/// Builds a WebRequest for url, routed through ProxyServer with its credentials when one is
		/// set; with UseSSL the proxy's port is first set to 443. Without ProxyServer it only
		/// resets the process-wide default proxy to the system proxy.
		/// </summary>
		private WebRequest setRequest(string url)
		{
			WebRequest result = WebRequest.Create(url);
			if (_proxy != null)
			{
				NetworkCredential account = new NetworkCredential(_proxy.UserProxy, _proxy.PassProxy);
				WebProxy prox;
				if (_UseSSL)
				{
					_proxy.Port = 443;
					prox = new WebProxy(_proxy.Server, _proxy.Port);
				}
				else prox = new WebProxy(_proxy.ServerUrl);
				prox.Credentials = account;
				result.Proxy = prox;
			}
			else WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
			return result;
		}
		/// <summary>
		/// Builds the client that DownloadFile and UploadFile use: ProxyServer's ServerUrl and
		/// credentials when set, otherwise the system proxy as process-wide default; network
		/// credentials with Domain only when UserName is non-empty; plus fixed Content-Encoding and
		/// User-Agent headers.
		/// </summary>
		private WebClient setServer()
		{
			WebClient result = new WebClient();

			if (_proxy != null)
			{
				try
				{
					NetworkCredential account = new NetworkCredential(_proxy.UserProxy, _proxy.PassProxy);
					WebProxy prox = new WebProxy(_proxy.ServerUrl);
					prox.Credentials = account;
					result.Proxy = prox;
				}
				catch (Exception exc)
				{
					// A bad proxy address is recorded in ErrorMsg and the client is returned
					// without that proxy, so the transfer still runs.
					_ErrorMsg = "errore setting proxy : " + exc.Message;
				}
			}
			else WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
			if (!String.IsNullOrEmpty(UserName))
				result.Credentials = new NetworkCredential(_UserName, _Password, _domain);
			result.Headers[HttpRequestHeader.ContentEncoding] = System.Text.Encoding.Default.EncodingName;
			result.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (compatible; MSIE 7.0; Windows NT 5.1)";
			System.Net.ServicePointManager.Expect100Continue = false;
			return result;
		}

		/// <summary>
		/// Uses the platform directory separator, so it suits local paths rather than URLs.
		/// </summary>
		public static string putSlash(string path)
		{
			return putSlash(path, Path.DirectorySeparatorChar.ToString());
		}
		public static string putSlash(string path, string slash)
		{
			return putSlash(path, slash, false);
		}
		/// <summary>
		/// Adds slash at the end when missing and, if Iniziale is true, at the start too; e.g.
		/// ("docs", "/", true) gives "/docs/", while "/docs/" stays unchanged. A null path throws.
		/// </summary>
		public static string putSlash(string path, string slash, bool Iniziale)
		{
			if (Iniziale && !path.StartsWith(slash))
				path = slash + path;
			if (!path.EndsWith(slash))
				path += slash;
			return path;
		}

		/// <summary>
		/// Proxy settings with the address kept in ServerUrl as host:port; Server and Port split it
		/// at the last colon.
		/// </summary>
		public class Proxy
		{
			public enum proxyType
			{
				none
			}
			public string ServerUrl = "";

			/// <summary>
			/// Returns the text before the last colon of ServerUrl and caches it in _server, e.g.
			/// "proxy:8080" gives "proxy". Without a colon the substring call throws and the last
			/// cached value is returned.
			/// </summary>
			public string Server
			{
				get
				{
					try
					{
						int p = this.ServerUrl.LastIndexOf(':');
						if (p < this.ServerUrl.Length) _server = this.ServerUrl.Substring(0, p);
						return _server;
					}
					catch (Exception)
					{
						return _server;
					}
				}
			}
			private string _server;

			/// <summary>
			/// Parses the text after the last colon, e.g. "proxy:8080" gives 8080; if there is no
			/// colon the last value is kept, and if the text does not parse the value it had before
			/// this read is returned, 0 at first.
			/// </summary>
			public int Port
			{
				get
				{
					int deftPort = _port;
					try
					{
						int p = this.ServerUrl.LastIndexOf(':');
						if (p > -1)
							_port = Convert.ToInt32(this.ServerUrl.Substring(p + 1, this.ServerUrl.Length - (p + 1)));
					}
					catch { _port = deftPort; }
					return _port;
				}
				// Rebuilds ServerUrl from the host last read through Server, e.g. "proxy" and 443
				// give "proxy:443/".
				set
				{
					this.ServerUrl = _server + ":" + value.ToString() + "/";
				}
			}

			private int _port;

			public string UserProxy = "";

			public string PassProxy = "";

			public proxyType Type = proxyType.none;

			public Proxy()
			{ }
		}
		/// <summary>
		/// WebClient whose requests share one cookie container, so cookies persist across requests
		/// from the same instance, and take this instance's user agent and timeout.
		/// </summary>
		public class CGWebClient : WebClient
		{
			#region Private Members

			private CookieContainer cookieContainer;
			private string userAgent;
			private int timeout;

			#endregion

			#region Public Properties

			public CookieContainer CookieContainer
			{
				get { return cookieContainer; }
				set { cookieContainer = value; }
			}

			public string UserAgent
			{
				get { return userAgent; }
				set { userAgent = value; }
			}

			public int Timeout
			{
				get { return timeout; }
				set { timeout = value; }
			}

			#endregion

			#region Constructor

			public CGWebClient()
			{
				// -1 is the infinite timeout for HttpWebRequest, so requests wait without limit
				// unless Timeout is set.
				this.timeout = -1;
				this.userAgent = "ObmetecWeb2.0";
				this.cookieContainer = new CookieContainer();
			}

			#endregion

			#region Overrided WebClient Methods

			/// <summary>
			/// Applies the settings only when the request is exactly an HttpWebRequest; other
			/// request types, such as ftp or file, come back from the base class unchanged.
			/// </summary>
			protected override System.Net.WebRequest GetWebRequest(Uri address)
			{
				WebRequest webRequest = base.GetWebRequest(address);
				if (webRequest.GetType() == typeof(System.Net.HttpWebRequest))
				{
					((HttpWebRequest)webRequest).CookieContainer = this.cookieContainer;
					((HttpWebRequest)webRequest).UserAgent = this.userAgent;
					((HttpWebRequest)webRequest).Timeout = timeout;
				}

				return webRequest;
			}

			#endregion
		}
	}
}
