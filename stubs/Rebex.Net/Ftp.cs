// Replacement for Rebex.Net's FTP client, a paid library that is not used here: only the members
// that it.Obmetec.tools' util/ftp/IW2_ftp.cs calls, doing the work through the served package
// FluentFTP. Connect keeps the address; Login opens the connection and logs in.
using System;
using System.Collections;
using System.IO;
using System.Net;
using FluentFTP;
using FluentFTP.Proxy.SyncProxy;

namespace Rebex.Net
{
	public enum FtpState { Disconnected, Ready }

	public enum FtpItemType { File, Directory, Link }

	public enum FtpProxyAuthentication { Basic }

	public class FtpStateChangedEventArgs : EventArgs
	{
		public readonly FtpState NewState;

		public FtpStateChangedEventArgs(FtpState newState)
		{
			NewState = newState;
		}
	}

	public delegate void FtpStateChangedEventHandler(object sender, FtpStateChangedEventArgs e);

	public class FtpProxy
	{
		public FtpProxyAuthentication AuthenticationMethod;
		public string Host;
		public int Port;
		public string UserName;
		public string Password;
		/// <summary>The caller's proxy type; its name picks the proxy: sck4, sck4a, sck5, http or user.</summary>
		public Enum ProxyType;
	}

	public class FtpItem
	{
		public string Name;
		public FtpItemType Type;
		public DateTime Modified;
		public long Size;
	}

	public class FtpList : ArrayList
	{
	}

	public class Ftp : IDisposable
	{
		private FtpClient _client;
		private string _host;
		private int _port;
		private FtpState _state = FtpState.Disconnected;

		public bool Passive = true;
		public bool SecureTransfers;
		/// <summary>The caller's transfer type; the name ASCII transfers as text, any other as binary.</summary>
		public Enum TransferType;
		/// <summary>Milliseconds.</summary>
		public int Timeout = 60000;
		public FtpProxy Proxy = new FtpProxy();
		public event FtpStateChangedEventHandler StateChanged;

		public FtpState State
		{
			get { return _state; }
		}

		public string Connect(string server, int port)
		{
			_host = server;
			_port = port;
			return server + ":" + port;
		}

		public string Login(string userName, string password)
		{
			NetworkCredential credentials = new NetworkCredential(userName, password);
			_client = NewClient(credentials);
			_client.Config.DataConnectionType = Passive ? FtpDataConnectionType.PASV : FtpDataConnectionType.PORT;
			_client.Config.EncryptionMode = SecureTransfers ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None;
			FtpDataType type = TransferType != null && TransferType.ToString() == "ASCII" ? FtpDataType.ASCII : FtpDataType.Binary;
			_client.Config.UploadDataType = type;
			_client.Config.DownloadDataType = type;
			_client.Config.ConnectTimeout = Timeout;
			_client.Config.ReadTimeout = Timeout;
			_client.Config.DataConnectionConnectTimeout = Timeout;
			_client.Config.DataConnectionReadTimeout = Timeout;
			_client.Connect();
			SetState(FtpState.Ready);
			return _client.LastReply.Message;
		}

		private FtpClient NewClient(NetworkCredential credentials)
		{
			if (string.IsNullOrEmpty(Proxy.Host) || Convert.ToString(Proxy.ProxyType) == "none")
				return new FtpClient(_host, credentials, _port);
			FtpProxyProfile profile = new FtpProxyProfile();
			profile.ProxyHost = Proxy.Host;
			profile.ProxyPort = Proxy.Port;
			profile.ProxyCredentials = new NetworkCredential(Proxy.UserName, Proxy.Password);
			profile.FtpHost = _host;
			profile.FtpPort = _port;
			profile.FtpCredentials = credentials;
			switch (Convert.ToString(Proxy.ProxyType))
			{
				case "sck4": return new FtpClientSocks4Proxy(profile);
				case "sck4a": return new FtpClientSocks4aProxy(profile);
				case "http": return new FtpClientHttp11Proxy(profile);
				case "user": return new FtpClientUserAtHostProxy(profile);
				default: return new FtpClientSocks5Proxy(profile);
			}
		}

		public bool DirectoryExists(string path)
		{
			return _client.DirectoryExists(path);
		}

		public void ChangeDirectory(string path)
		{
			_client.SetWorkingDirectory(path);
		}

		public FtpList GetList()
		{
			FtpList list = new FtpList();
			foreach (FtpListItem entry in _client.GetListing())
			{
				FtpItem item = new FtpItem();
				item.Name = entry.Name;
				item.Type = entry.Type == FtpObjectType.Directory ? FtpItemType.Directory : entry.Type == FtpObjectType.Link ? FtpItemType.Link : FtpItemType.File;
				item.Modified = entry.Modified;
				item.Size = entry.Size;
				list.Add(item);
			}
			return list;
		}

		public void CreateDirectory(string path)
		{
			_client.CreateDirectory(path);
		}

		public bool FileExists(string path)
		{
			return _client.FileExists(path);
		}

		/// <summary>Returns the bytes transferred.</summary>
		public long GetFile(string remotePath, string localPath)
		{
			if (_client.DownloadFile(localPath, remotePath, FtpLocalExists.Overwrite) == FtpStatus.Failed)
				throw new IOException("Download of " + remotePath + " failed");
			return new FileInfo(localPath).Length;
		}

		/// <summary>Returns the bytes transferred.</summary>
		public long PutFile(string localPath, string remotePath)
		{
			if (_client.UploadFile(localPath, remotePath, FtpRemoteExists.Overwrite) == FtpStatus.Failed)
				throw new IOException("Upload of " + localPath + " failed");
			return new FileInfo(localPath).Length;
		}

		public void DeleteFile(string path)
		{
			_client.DeleteFile(path);
		}

		public void Disconnect()
		{
			if (_client != null) _client.Disconnect();
			SetState(FtpState.Disconnected);
		}

		public void Dispose()
		{
			if (_client != null) _client.Dispose();
		}

		private void SetState(FtpState state)
		{
			_state = state;
			if (StateChanged != null) StateChanged(this, new FtpStateChangedEventArgs(state));
		}
	}
}
