/*
 * Reuses DevLogger's rolling file appender for ASP.NET, but renames it and points it at a file
 * named after the hosting IP address.
 */
using it.Obmetec.tools.util.web;
using log4net.Appender;
using System;

namespace it.Obmetec.tools.util.log.loggers
{
    internal class AspTextLogger : DevLogger
    {
        private const string LOGGER_NAME = "iw2_ASP_textfile";

        internal AspTextLogger(String level) : base(level) {}

        internal override log4net.Appender.IAppender GetAppender()
        {
            RollingFileAppender appender = base.GetAppender() as RollingFileAppender;

            if (appender != null)
            {
                appender.Name = "ASP Text Appender";
                appender.File = String.Format("log_dev_{0}.txt", Aspnet.GetHostingIpAddress());
                appender.ActivateOptions();
            }

            return appender;
        }

        internal override String LoggerName
        {
            get { return LOGGER_NAME; }
        }
    }
}
