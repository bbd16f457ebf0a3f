using System.Reflection;
using log4net.Appender;
using log4net.Layout;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using System.Configuration;
using it.Obmetec.tools.util.log.configuration;
using it.Obmetec.tools.util.log.loggers;

namespace it.Obmetec.tools.util.log
{
	/// <summary>
	/// This class defines a set of methods and properties that make it 
	/// easy to interact with the logging functionality of Obmetec.
	/// </summary>
	public static class LogManager
	{
		#region Public statics
		/// <summary>
		/// Method called by Obmetec.
		/// </summary>
		public static void Init()
		{
            // A second Init shuts down the current logger first so the configuration is loaded
            // again.
            if (_webApplicationLogger != null) Shutdown();
				LoadConfiguration();
		}

		/// <summary>
		/// Method called by Obmetec.
		/// </summary>
		public static void Shutdown()
		{
        if (_webApplicationLogger != null)
        {
            Logger.Info("Shutdown");
            Logger.Dispose();
        }
        // Clearing the flag under the lock lets the next LoadConfiguration run in full.
        lock (_lock)
        {
				_configured = false;
        }
        log4net.LogManager.Shutdown();
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets a reference to the default logger.
		/// </summary>
		public static Obmetec.tools.util.log.loggers.LoggerBase Logger
		{
			get { return _webApplicationLogger; }
		}
		#endregion

		#region Internal properties

		/// <summary>
		/// Gets the stack straces style for logging: CS/VB
		/// </summary>
		internal static StackStraceStyle StackStraceStyle
		{
			get { return _stackStraceStyle; }
		}

		/// <summary>
		/// Gets if the logging module is enabled: true/false
		/// </summary>
		internal static bool Enabled
		{
			get { return _enabled; }
		}

		#endregion

		#region Private static properties and methods

		/// <summary>
		/// This is the private method that sets up the logging configuration
		/// for the web application.
		/// </summary>
		private static void LoadConfiguration()
		{
			// The lock and the _configured flag make the setup run once until the next Shutdown.
			lock (_lock)
			{
				if (_configured)
					return;

				_section = GetConfigSection();

				// Clears earlier appenders so loggers are not added twice on reload.
				ResetConfiguration();

				if (_section != null && _section.Enabled)
				{
					_stackStraceStyle = _section.StackStraceStyle;
					_enabled = true;
					InitializeEnvironment();
				}
				else
				{
					// Without the section the defaults log; a section with enabled="false" turns
					// logging off.
					_stackStraceStyle = StackStraceStyle.cs;
					_enabled = _section == null;
					InitializeDefaultEnvironment();
				}

				_configured = true;
			}
		}

		private static ObmetecLogSection GetConfigSection()
		{
			return System.Configuration.ConfigurationManager.GetSection("obmeteclog") as ObmetecLogSection;
		}

		private static void ResetConfiguration()
		{
			log4net.LogManager.GetRepository(Assembly.GetCallingAssembly()).ResetConfiguration();
		}

		private static void InitializeEnvironment()
		{
			Hierarchy hierarchy = log4net.LogManager.GetRepository(Assembly.GetCallingAssembly()) as Hierarchy;
			
			// The root logger comes before the default logger, and disabled custom loggers are
			// skipped.
			InitRootLogger(hierarchy);
			InitObmetecLogger(hierarchy);

			foreach (LoggerElement loggerElement in _section.Loggers)
			{
				if (!loggerElement.Enabled)
				{
					continue;
				}
				InitCustomLogger(hierarchy, loggerElement);
			}

			// Mark repository as configured and notify that is has changed.
			hierarchy.Configured = true;
			
			// Notify Logger of configuration change
			_webApplicationLogger.InfoFormat("Logging pronto: HostingEnvironment: {0}, Level: {1}",
				_section.HostingEnvironment.ToString(),
				_webApplicationLogger.Level.DisplayName);
		}

		private static void InitializeDefaultEnvironment()
		{
			Hierarchy hierarchy = log4net.LogManager.GetRepository(Assembly.GetCallingAssembly()) as Hierarchy;

			ObmetecLogSection s = new ObmetecLogSection();
			s.Enabled = true;
			s.HostingEnvironment = HostingEnvironment.DEV;
			s.Level = "ERROR";
			RootElement re = new RootElement();
			re.Filename = "log_all.txt";
			re.Level = "ERROR";
			s.RootElement = re;
			_section = s;

			InitRootLogger(hierarchy);
			InitObmetecLogger(hierarchy);

			LoggerElement le = new LoggerElement();
			le.Enabled = true;
			le.Filename = "log_all.txt";
			le.Level = "ERROR";
			le.Name = "Default";

			InitCustomLogger(hierarchy, le);


			// Mark repository as configured and notify that is has changed.
			hierarchy.Configured = true;
	
			// Notify Logger of configuration change
			_webApplicationLogger.InfoFormat("Logging pronto: HostingEnvironment: {0}, Level: {1}",
				_section.HostingEnvironment.ToString(),
				_webApplicationLogger.Level.DisplayName);
		}

		private static void InitRootLogger(Hierarchy hierarchy)
		{
			RootElement rootElement = _section.RootElement;
			if (rootElement != null && rootElement.Enabled)
			{
				LoggerBase rootObmetecLogger = LoggerFactory.CreateLogger(_section.RootElement);
				hierarchy.Root.Level = rootObmetecLogger.Level;
				hierarchy.Root.AddAppender(rootObmetecLogger.GetAppender());
			}
		}

		/// <summary>
		/// Initializes a custom logger.
		/// </summary>
		private static void InitCustomLogger(Hierarchy hierarchy, LoggerElement loggerElement)
		{
			LoggerBase obmetecLogger = LoggerFactory.CreateLogger(loggerElement);
			SetProperties(obmetecLogger, hierarchy);
		}

		/// <summary>
		/// Initializes the default logger.
		/// </summary>
		private static void InitObmetecLogger(Hierarchy hierarchy)
		{
			_webApplicationLogger = LoggerFactory.CreateLogger(_section);
			SetProperties(_webApplicationLogger, hierarchy);
		}

		private static void SetProperties(LoggerBase obmetecLogger, Hierarchy hierarchy)
		{
			// Gets or creates the log4net logger with this name and gives it the level and
			// appender of the wrapper.
			Logger logger = hierarchy.GetLogger(obmetecLogger.LoggerName) as Logger;
			logger.Level = obmetecLogger.Level;
			logger.AddAppender(obmetecLogger.GetAppender());
		}

		#endregion

		#region Private static fields

		private static readonly object _lock = new object();

		private static bool _enabled;
		private static StackStraceStyle _stackStraceStyle = StackStraceStyle.cs;
		private static bool _configured;
		private static LoggerBase _webApplicationLogger;
		private static ObmetecLogSection _section = null;
		#endregion
	}
}
