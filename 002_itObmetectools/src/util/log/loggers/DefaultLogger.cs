using log4net.Core;
using log4net.Appender;
using log4net.Layout;
using it.Obmetec.tools.util.log.configuration;

namespace it.Obmetec.tools.util.log.loggers
{
	/// <summary>
	/// This class implements the basic behaviour of a logger
	/// writing to a rolling file.
	/// </summary>
	internal class DefaultLogger : LoggerBase
	{
		private const string appenderLayoutPattern = "%date %-5level %logger %username - %message%newline";

		private readonly string _name;
		private RollingFileAppender _appender;
		private readonly Level _level;
		private readonly string _filename;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:DefaultLogger" /> class.
		/// </summary>
		/// <param name="loggerName">    Name of the logger.   </param>
		/// <param name="filename">      The file name.        </param>
		/// <param name="level">         The log level.        </param>
		internal DefaultLogger(string loggerName, string filename, string level)
		{
			_name = loggerName;
			_filename = filename;
			_level = Util.ParseLevel(level);
		}

		/// <summary>
		/// Configures and returns a <see cref="IAppender">log4net.Appender.IAppender</see> 
		/// instance.
		/// </summary>
		/// <returns>IAppender instance.An instance of <see cref="log4net.Appender.IAppender">IAppender</see></returns>
		internal override IAppender GetAppender()
		{
			// The appender is built once and reused, so repeated calls do not open the file again.
			if (_appender == null)
			{
				_appender = new RollingFileAppender();
				_appender.Name = "app_" + this.LoggerName;
				_appender.AppendToFile = true;
				_appender.DatePattern = "yyyyMMdd-HHmm";
				_appender.File = _filename;
				_appender.Layout = new PatternLayout(appenderLayoutPattern);
				// Size rolling: each file holds up to 1 MB (1,048,576 bytes) and at most 10 old
				// files are kept, about 11 MB in all.
				_appender.MaxSizeRollBackups = 10;
				_appender.MaxFileSize = 1048576;
				_appender.RollingStyle = RollingFileAppender.RollingMode.Size;
				// The active file always keeps its configured name; only rolled copies are
				// numbered.
				_appender.StaticLogFileName = true;
				_appender.ActivateOptions();
			}

			return _appender;
		}

		/// <summary>
		/// Releases resources used by the object.
		/// </summary>
		public override void Dispose()
		{
			if (_appender != null)   _appender.Close();
		}

		#region Properties

		/// <summary>
		/// Gets the name of the logger.
		/// </summary>
		/// <value>The name of the logger.</value>
		internal override string LoggerName
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets the logging level.
		/// </summary>
		/// <value>The level.</value>
		internal override Level Level
		{
			get { return _level; }
		}

		#endregion
	}
}
