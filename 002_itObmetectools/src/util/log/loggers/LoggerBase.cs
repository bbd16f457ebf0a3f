using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.IO;

using log4net;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using log4net.Appender;
using log4net.Layout;

using it.Obmetec.tools.util.log.appenders;

namespace it.Obmetec.tools.util.log.loggers
{
	/// <summary>
	/// Base class for conditional compile aspect. DO NOT MODIFY FILE IN A 
	/// PROJECT, IF IT'S A PROJECT FILE WILL BE OVERWRITTEN.
	/// </summary>
	///
	/// <remarks>
	/// </remarks>
    public abstract class LoggerBase : IDisposable
    {
        #region Fields
        // those string are exposed with internal modifier
        // due the configuration's classes
        internal const string EXCEPTION = "Exception";
        internal const string USERNAME = "username"; 
        internal const string METHOD_CALLER = "MethodCaller";
        internal const string STACK_TRACE = "StackTrace";

        private const string THIS_CLASS_NAME = "LoggerBase";
        private const string STACK_TRACE_PARAM_VB_STYLE = "{0} As {1}";
        private const string STACK_TRACE_PARAM_CS_STYLE = "{1} {0}";
        private const string EXCEPTION_EXTRA_INFO = "ExtraInfo";
        #endregion

        #region Fields
        /// <summary>
        /// The log4net logger of this instance's LoggerName, got on first use.
        /// </summary>
        private log4net.ILog _logger = null;
        private static string _paramFormatStyle = STACK_TRACE_PARAM_CS_STYLE;
        #endregion

        #region .ctor
        /// <summary>
        /// Base constructor.
        /// </summary>
        protected LoggerBase()
        {
            // Set in each constructor, so the most recently created logger decides the parameter
            // format style for all instances.
            _paramFormatStyle = (LogManager.StackStraceStyle == configuration.StackStraceStyle.cs) ? STACK_TRACE_PARAM_CS_STYLE : STACK_TRACE_PARAM_VB_STYLE;
        }
        #endregion

        #region private logger property
        private log4net.ILog PrivateLogger
        {
            get
            {
                // construct the loggerName
                if (_logger == null)
                    _logger = log4net.LogManager.GetLogger(LoggerName);
                return _logger;
            }
        }
        #endregion

        #region active level property
        internal virtual Level Level
        {
            // The default is Info. ProdLogger overrides it with its configured level.
            get { return log4net.Core.Level.Info; }
        }
        #endregion

        #region Logger abstract properties and methods
        // this method is implemented with internal accessor
        // to be hidden to LoggerConfig in the right module
        internal abstract log4net.Appender.IAppender GetAppender();

        #region IDisposable Members

        public abstract void Dispose();

        #endregion

        #region Logger abstract methods
        // this property should be implemented with internal accessors
        // to be used by the config classes in the right module
        internal abstract string LoggerName
        {
            get;
        }

        #endregion
        #endregion

        #region public shortcut properties
        public bool IsDebugEnabled
        {
            get { return this.PrivateLogger.IsDebugEnabled; }
        }

        public virtual bool IsInfoEnabled
        {
            get { return this.PrivateLogger.IsInfoEnabled; }
        }
        #endregion

        #region public log methods
        /// <summary>
        /// Log an Information event.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Information event.
        /// </para>
        /// </remarks>
        public void Info(object message)
        {
            LogEvent(message, null, Level.Info);
        }
        /// <summary>
        /// Log an Information event.
        /// </summary>
        /// <param name="format">format of the Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Information event.  The format string takes extra 
        /// arguments as the string.format method.
        /// </para>
        /// </remarks>
        public void InfoFormat(string format, params object[] args)
        {
            Info(string.Format(format, args));
        }

        /// <summary>
        /// Log an Debug event.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Debug event.
        /// </para>
        /// </remarks>
        public void Debug(object message)
        {
            Debug(message, null);
        }
        /// <summary>
        /// Log an Debug event and related exception.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <param name="exception">Exception to log</param>
        /// <remarks>
        /// <para>
        /// Log an Debug event with exception report associated.
        /// </para>
        /// </remarks>
        public void Debug(object message, Exception exception)
        {
            LogEvent(message, exception, Level.Debug);
        }

        /// <summary>
        /// Log an Debug event.
        /// </summary>
        /// <param name="format">format of the Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Information event.  The format string takes extra 
        /// arguments as the string.format method.
        /// </para>
        /// </remarks>
        public void DebugFormat(string format, params object[] args)
        {
            Debug(string.Format(format, args));
        }

        /// <summary>
        /// Log an Error event.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Error event.
        /// </para>
        /// </remarks>
        public void Error(object message)
        {
            this.Error(message, null);
        }
        /// <summary>
        /// Log an Error event.
        /// </summary>
        /// <param name="exception">Exception to log</param>
        /// <remarks>
        /// <para>
        /// Log an Error event.
        /// </para>
        /// </remarks>
        public void Error(Exception exception)
        {
            this.Error(exception.Message, exception);
        }

        /// <summary>
        /// Log an Error event and respective exception.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <param name="exception">Exception to log</param>
        /// <remarks>
        /// <para>
        /// Log an Error event with exception report associated.
        /// </para>
        /// </remarks>
        public void Error(object message, Exception exception)
        {
            LogEvent(message, exception, Level.Error);
        }

        /// <summary>
        /// Log an Error event.
        /// </summary>
        /// <param name="format">format of the Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Information event.  The format string takes extra 
        /// arguments as the string.format method.
        /// </para>
        /// </remarks>
        public void ErrorFormat(string format, params object[] args)
        {
            Error(string.Format(format, args));
        }

        /// <summary>
        /// Log an Warn event.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Warn event.
        /// </para>
        /// </remarks>
        public void Warn(object message)
        {
            Warn(message, null);
        }

        /// <summary>
        /// Log an Warn event and respective exception.
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <param name="exception">Exception to log</param>
        /// <remarks>
        /// <para>
        /// Log an Warn event with exception report associated.
        /// </para>
        /// </remarks>
        public void Warn(object message, Exception exception)
        {
            LogEvent(message, exception, Level.Warn);
        }
        /// <summary>
        /// Log an Warning event.
        /// </summary>
        /// <param name="format">format of the Message to log</param>
        /// <remarks>
        /// <para>
        /// Log an Information event.  The format string takes extra 
        /// arguments as the string.format method.
        /// </para>
        /// </remarks>
        public void WarnFormat(string format, params object[] args)
        {
            Warn(string.Format(format, args));
        }

        #endregion
        #region private logging methods
        /// <summary>
        /// Log a event on the logging system.
        /// </summary>
        /// <param name="originalMessage">Message to log</param>
        /// <param name="exception">Exception to log</param>
        /// <param name="level">Level of the log event</param>
        /// <remarks>
        /// <para>
        /// Log a event to the effective logging system.
        /// Adding some additional data to the log and masks exception in a
        /// release compile.
        /// </para>
        /// </remarks>
        private void LogEvent(object originalMessage, Exception exception, Level level)
        {
            // if logging is disabled, then quickly return
            if (!LogManager.Enabled || !PrivateLogger.Logger.IsEnabledFor(level))
                return;

            // create logging data object
            LoggingEventData data = new LoggingEventData();
            data.Properties = new log4net.Util.PropertiesDictionary();

            data.LoggerName = this.LoggerName;
            data.Level = level;

            if (originalMessage != null)
                data.Message = originalMessage.ToString();

            // Local time, not UTC.
            data.TimeStamp = DateTime.Now;
            data.ThreadName = Thread.CurrentThread.Name;

            // add the user information
            AddUserInformation(data);
            // and add the calling method
            AddCallingInformation(data);
            // and to the exception data
            AddExceptionData(data, exception);

            System.Diagnostics.Debug.WriteLine("logging: " + data.Message);
            PrivateLogger.Logger.Log(new LoggingEvent(data));
        }
        /// <summary>
        /// Add user name, identity and other information to the log event.
        /// </summary>
        /// <param name="data">Logging data</param>
        /// <remarks>
        /// <para>
        /// Add an user name, identity and other information
        /// to the log event. This method can be overidden in derived class.
        /// </para>
        /// </remarks>
        protected virtual void AddUserInformation(LoggingEventData data)
        {
            // The name comes from the thread's current principal, so under Windows or web
            // authentication it is the caller's identity. It can be empty.
            data.UserName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
            data.Identity = data.UserName;
            data.Properties[USERNAME] = data.UserName;
        }

        /// <summary>
        ///  Add the method information of the caller of the last
        /// log method to the log event. 
        /// </summary>
        /// <param name="data">Logging data</param>
        /// <remarks>
        /// <para>
        /// Add the method information of the caller of the last
        /// log method to the log event. 
        /// </para>
        /// </remarks>
        private static void AddCallingInformation(LoggingEventData data)
        {
            // The scan skips frames whose reflected class is named LoggerBase. The first other
            // frame is recorded as the caller.
            StackTrace st = new StackTrace(false);
            MethodBase mi = null;

            // find the first function that isn't a logging
            // class function (og the class of this instance)
            foreach (StackFrame sf in st.GetFrames())
            {
                mi = sf.GetMethod();
                if (!IsThisClassMethod(sf))
                    break;
            }

            // add the calling method signature
            if (mi != null)
                data.Properties[METHOD_CALLER] = mi.ReflectedType.FullName + "." + mi.Name;
        }


        private static bool IsThisClassMethod(StackFrame frame)
        {
            // Compares the short class name only. Frames from subclasses such as ProdLogger are
            // not matched.
            return frame.GetMethod().ReflectedType.Name.Equals(THIS_CLASS_NAME);
        }


        private void AddExceptionData(LoggingEventData data, Exception exception)
        {
            if ((exception == null))
                return;

            //  some extra exception information but NOT the StackTrace nor the Message.
            data.Properties[EXCEPTION] = exception.Message;

            // if the exceptoin holds extra data
            if ((exception.Data.Contains(EXCEPTION_EXTRA_INFO)))
            {
                //  add it as extra information
                data.Properties[EXCEPTION] = data.Properties[EXCEPTION] + " " + exception.Data[EXCEPTION_EXTRA_INFO].ToString();
            }

            // if the exceptoin holds an inner exception
            if ((exception.InnerException != null))
            {
                //  add it as extra information
                data.Properties[EXCEPTION] = data.Properties[EXCEPTION] + " Inner exception:" + exception.InnerException.ToString();
            }

            AddStackTrace(data);
        }

        private void AddStackTrace(LoggingEventData data)
        {
            // A full stack trace with file and line numbers is collected only when Debug is
            // enabled, because capturing it is costly.
            if (!PrivateLogger.Logger.IsEnabledFor(Level.Debug))
                return;

            // add the stack trace
            StackTrace st = new StackTrace(true);
            StringBuilder sb = new StringBuilder("Stack trace:");

            foreach (StackFrame sf in st.GetFrames())
            {
                if (!IsThisClassMethod(sf))
                    sb.AppendLine(StackFrameToString(sf));
            }

            data.Properties[STACK_TRACE] = sb.ToString();
        }

        private static string StackFrameToString(StackFrame sf)
        {
            StringBuilder sb = new StringBuilder();
            int intParam = 0;
            MethodBase mi = sf.GetMethod();

            // Builds one frame line. For example, with the C# style it reads
            // "\tNs.Class.Method(String name, Int32 id)\tFile.cs: line 0042, col 07".
            sb.AppendFormat("\t{0}.{1}.{2}", mi.DeclaringType.Namespace, mi.DeclaringType.Name, mi.Name);

            // build method params
            {
                sb.Append("(");
                intParam = 0;

                foreach (ParameterInfo param in mi.GetParameters())
                {
                    intParam++;
                    if (intParam > 1)
                        sb.Append(", ");

                    sb.Append(string.Format(_paramFormatStyle, param.Name, param.ParameterType.Name));
                }
                sb.Append(")");
            }

            // source information
            sb.Append("\t");
            if (string.IsNullOrEmpty(sf.GetFileName()))
            {
                sb.Append("(unknown file)");
            }
            else
            {
                sb.Append(Path.GetFileName(sf.GetFileName()));
                sb.Append(": line ");
                // Line numbers are padded to four digits and columns to two, for example 42
                // becomes 0042.
                sb.Append(string.Format("{0:#0000}", sf.GetFileLineNumber()));
                sb.Append(", col ");
                sb.Append(string.Format("{0:#00}", sf.GetFileColumnNumber()));
            }

            return sb.ToString();
        }
        #endregion
    }
}
