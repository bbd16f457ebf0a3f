using System.Web;

using log4net;
using log4net.Appender;
using it.Obmetec.tools.util.log;
using it.Obmetec.tools.util.log.configuration;
using it.Obmetec.tools.util.log.appenders;

namespace it.Obmetec.tools.util.log.loggers
{
	/// <summary>
	/// classe che gestisce un LOGGER dove tutte le sue proprietà sono istanziate manualmente
	/// non deriva da ConfigurationElement
	/// </summary>
	internal class NullLogger: LoggerBase 
	{ 
		#region constant
		/// <summary>
		/// Fixed name, not read from configuration.
		/// </summary>
		private const string LOGGER_NAME = "iw2_nolog";
		#endregion

		private IAppender _appender;

		/// <summary>
		/// The appender is created once and returned by every GetAppender call. Dispose closes it.
		/// </summary>
		internal NullLogger()
		{
			_appender = new NullAppender();
		}
 
		#region ILoggerBase
		internal override string LoggerName { get { return LOGGER_NAME; } }
		internal override IAppender GetAppender()
		{
			return _appender;
		}
		#endregion

		//implementation of IDISPOSABLE
		public override void Dispose()
		{
			_appender.Close();
		}
	}
}
