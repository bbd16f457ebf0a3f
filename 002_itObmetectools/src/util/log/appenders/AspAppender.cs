/*
 * Specialises the database log appender for web requests. After the base connection setup it
 * points CommandText at a stored procedure whose name ends with the hosting IP address, and it
 * adds an Int32 @fkcodfun parameter to the base parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using it.Obmetec.tools.util.web;

namespace it.Obmetec.tools.util.log.appenders
{
	/// <summary>
	/// Appender per le pagine ASP
	/// </summary>
	internal class AspAppender: ObmetecDbAppender
	{ 
		private const string SP_NAME_FORMAT		= "w2_LogMessage_{0}";
		internal const string CODFUN_PARAMETER	= "fkcodfun";

		internal AspAppender()
		{
		}
 
		#region override
		protected override void InitConnection()
		{
			base.InitConnection();
			// The procedure name is SP_NAME_FORMAT with {0} replaced by the address from
			// Aspnet.GetHostingIpAddress.
			this.CommandText = string.Format(SP_NAME_FORMAT, Aspnet.GetHostingIpAddress());
			System.Diagnostics.Debug.WriteLine("ASPappender; " + this.CommandText);
		}

		protected override void InitParameters()
		{
			base.InitParameters ();

			// parametro del codfun
			AdoNetAppenderParameter param = new AdoNetAppenderParameter ();

			param.ParameterName	= "@" + CODFUN_PARAMETER;
			param.DbType		= DbType.Int32;

			// The value comes from the logging event's fkcodfun property, read through a pattern
			// layout adapted to a raw layout.
			param.Layout		= new Layout2RawLayoutAdapter(new PatternLayout("%property{" + CODFUN_PARAMETER + "}"));

			this.AddParameter (param);
		}

		protected override void SendBuffer(System.Data.IDbTransaction dbTran, LoggingEvent[] events)
		{
			System.Diagnostics.Debug.WriteLine("sending buffer ASP");
			base.SendBuffer (dbTran, events);
		}
		#endregion
	}
}
