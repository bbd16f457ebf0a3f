using log4net.Core;
using it.Obmetec.tools.util.log.appenders;
using it.Obmetec.tools.util.log.configuration;

namespace it.Obmetec.tools.util.log.loggers
{
    /// <summary>
    /// Production logger, it writes the log events through
    /// the database appender at the configured level.
    /// </summary>
    internal class ProdLogger : LoggerBase
    {
        #region Fields
        /// <summary>
        /// The logger name under which log4net finds the configuration for the database logger.
        /// </summary>
        private const string LOGGER_NAME = "iw2_db";
        private ObmetecDbAppender _appender = null;
        private readonly Level _level;
        #endregion
        #region Internal Overrides

        #region .ctor
        internal ProdLogger(string level)
        {
            // The level string is parsed once at construction and stays fixed for the life of the
            // logger.
            _level = Util.ParseLevel(level);
        }
        #endregion

        #region Overriden abstract methods
        // this property should be implemented with internal accessors
        // to be used by the config classes in the right module
        internal override string LoggerName
        {
            get { return LOGGER_NAME; }
        }

        #endregion
        #endregion
        #region IDisposable Members
        public override void Dispose()
        {
            if (_appender != null)
            {
                _appender.Close();
            }
        }
        #endregion
        #region Classic accessors
        internal override log4net.Appender.IAppender GetAppender()
        {
            // The appender is created and activated once, on first request, and then reused.
            // Dispose closes it only if it was created.
            if (_appender == null)
            {
                _appender = new ObmetecDbAppender();
                _appender.Name = "ObmetecDbAppender";
                _appender.ActivateOptions();
            }

            return _appender;
        }
        #endregion
        internal override log4net.Core.Level Level
        {
            get { return _level; }
        }
    }
}
