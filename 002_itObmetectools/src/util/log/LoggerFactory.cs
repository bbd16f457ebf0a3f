using it.Obmetec.tools.util.log.configuration;
using it.Obmetec.tools.util.log.loggers;

namespace it.Obmetec.tools.util.log {
	/// <summary>
	/// Chooses the logger implementation from the logging configuration.
	/// </summary>
	internal class LoggerFactory
	{
		#region Constructor
		public LoggerFactory() {}	
		#endregion

		/// <summary>
		/// Crea un technical logger <see cref="it.Obmetec.tools.util.log.configuration"/> a seconda 
		/// della configurazione di log presente nel file web.config
		/// </summary>
		/// <returns>Il logger configurato</returns>
		internal static LoggerBase CreateLogger(ObmetecLogSection section) {
			// An unrecognised environment gets a NullLogger, so logging is silently off.
			switch (section.HostingEnvironment)
			{
				case HostingEnvironment.DEV:
					return new DevLogger(section.Level);

				case HostingEnvironment.PROD:
					return new ProdLogger(section.Level);

				case HostingEnvironment.ASP:
					return new AspLogger(section.Level);

                case HostingEnvironment.ASP_TXT:
                    return new AspTextLogger(section.Level);
				default :
					return new NullLogger();
			}
		}

		/// <summary>
		/// Crea un tracing logger
		/// </summary>
		/// <param name="loggerElement"></param>
		/// <returns></returns>
		internal static LoggerBase CreateLogger(ILoggerElement loggerElement) {
			// A disabled trace logger becomes a NullLogger, so callers never need to check
			// Enabled.
			if (!loggerElement.Enabled)
				return new NullLogger();

			return new DefaultLogger(loggerElement.Name, loggerElement.Filename, loggerElement.Level);
		}

	}
}
