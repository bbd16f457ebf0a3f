using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

// The tests share the static logging set-up and the servers' ports: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// A server of stubs/ (or Debian's pyftpdlib) started on a free loopback port with a folder of
	/// its own, and stopped at Dispose. Arguments: {0} the port, {1} the folder, {2} stubs/.
	/// </summary>
	public sealed class Server : IDisposable
	{
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
		public readonly int Port = FreePort();
		public readonly string Folder = NewFolder();
		readonly Process process;

		public Server(string arguments)
		{
			process = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format(arguments, Port, Folder, Path.Combine(Root, "stubs"))) { UseShellExecute = false });
			for (int i = 0; i < 100; i++)
			{
				try { using (new TcpClient("127.0.0.1", Port)) return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
			throw new Exception("server did not start: " + arguments);
		}

		public static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "t" + Guid.NewGuid().ToString("N"))).FullName;
		}

		public static string File(string folder, string name, byte[] data)
		{
			string path = Path.Combine(folder, name);
			System.IO.File.WriteAllBytes(path, data);
			return path;
		}

		public void Dispose()
		{
			if (!process.HasExited) process.Kill();
			process.WaitForExit();
		}
	}
}
