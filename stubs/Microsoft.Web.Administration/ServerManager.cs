// Stand-in for Microsoft.Web.Administration, IIS's configuration API, which is not served: IIS is a
// host program that these machines don't have, so this server manager knows no sites. Only what
// it.Obmetec.tools' util/web/Aspnet.cs calls is here.
using System;
using System.Collections.Generic;
using System.Net;

namespace Microsoft.Web.Administration
{
	public sealed class ServerManager : IDisposable
	{
		private readonly SiteCollection _sites = new SiteCollection();

		public SiteCollection Sites
		{
			get { return _sites; }
		}

		public void Dispose()
		{
		}
	}

	public sealed class SiteCollection : List<Site>
	{
	}

	public sealed class Site
	{
		public long Id;
		public readonly List<Binding> Bindings = new List<Binding>();
	}

	public sealed class Binding
	{
		public IPEndPoint EndPoint;
	}
}
