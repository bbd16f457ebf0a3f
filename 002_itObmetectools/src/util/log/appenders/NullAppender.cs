/*
 * A log4net appender that discards every event and does nothing on close; it only keeps the name
 * log4net assigns it.
 */
using log4net.Appender;
using log4net.Core;
namespace it.Obmetec.tools.util.log.appenders
{
    internal class NullAppender : IAppender
    {
        public void Close() {}

        public void DoAppend(LoggingEvent loggingEvent) {}

        public string Name { 
            get { return _name; }
            set { _name = value; }
        }

        private string _name = string.Empty;
    }
}
