/*
 * A developer text-file logger whose level is parsed once, when it is constructed. Its
 * size-rolling file appender is created and activated on the first GetAppender call and reused on
 * later calls. Dispose closes that appender only if it was ever created.
 */
using it.Obmetec.tools.util.log.configuration;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using System;

namespace it.Obmetec.tools.util.log.loggers
{
    internal class DevLogger : LoggerBase
    {
        /// <summary>
        /// Each line shows the date, the level padded to five characters, the caller, the user, the
        /// message, the exception and the stack trace. Most of these come from event properties,
        /// which render as "(null)" when they are absent.
        /// </summary>
        private const string appenderLayoutPattern = "%date %-5level [%property{MethodCaller}] %property{username} - %message - [%property{Exception}] [%property{StackTrace}]%newline";

        private const string LOGGER_NAME = "iw2_textfile";

        private RollingFileAppender _appender;
        private readonly Level _level;

        internal DevLogger(String level)
        {
            // The level is fixed here, so a later change in configuration does not alter this
            // instance.
            this._level = Util.ParseLevel(level);
        }

        internal override String LoggerName
        {
            get { return LOGGER_NAME; }
        }

        public override void Dispose()
        {
            if (_appender != null)
                _appender.Close();
        }

        internal override log4net.Appender.IAppender GetAppender()
        {
            if (_appender == null)
            {
                this._appender = new RollingFileAppender();
                this._appender.Name = "DEVELOPERS APPENDER";
                this._appender.AppendToFile = true;
                this._appender.DatePattern = "yyyyMMdd-HHmm";
                this._appender.File = "log_dev.txt";
                this._appender.Layout = new PatternLayout(appenderLayoutPattern);
                this._appender.MaxSizeRollBackups = 10;
                // 1048576 bytes is 1 MiB; with 10 backups, at most 11 files of about 1 MiB each
                // are kept.
                this._appender.MaxFileSize = 1048576;
                this._appender.RollingStyle = RollingFileAppender.RollingMode.Size;
                // With a static file name, the current file is always log_dev.txt and rolled files
                // take numbered suffixes.
                this._appender.StaticLogFileName = true;
                this._appender.ActivateOptions();
            }

            return this._appender;
        }

        internal override Level Level
        {
            get { return _level; }
        }
    }
}
