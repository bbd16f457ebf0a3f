/*
 * An ASP.NET logger built on ProdLogger's behaviour. Its AspAppender is created and activated on
 * the first GetAppender call and reused after that. Each event also gets the function code stored
 * in the current HTTP session, added to the user information the base logger sets.
 */
using it.Obmetec.tools.util.log.appenders;
using log4net.Appender;
using log4net.Core;
using System.Web;
using System.Web.SessionState;

namespace it.Obmetec.tools.util.log.loggers
{
    // Logger for ASP.NET
    internal class AspLogger : ProdLogger
    {
        private const string LOGGER_NAME = "iw2_ASP";
        /// <summary>
        /// The same key names both the session entry and the event property it is copied into.
        /// </summary>
        private const string SESSION_FUNZ_CODE = "fkcodfun"; //CHIAVE IN SESSIONE PER RECUPERARE IL CODICE FUNZIONE

        private AspAppender _appender;

        internal AspLogger(string level) : base(level) {}

        internal override string LoggerName
        {
            get { return LOGGER_NAME; }
        }

        internal override IAppender GetAppender()
        {
            // The appender is built once and activated before first use, so later calls return the
            // same instance.
            if (_appender == null)
            {
                _appender = new AspAppender();
                _appender.Name = "AspAppender";
                _appender.ActivateOptions();
            }

            return _appender;
        }

        protected override void AddUserInformation(LoggingEventData data)
        {
            base.AddUserInformation(data);

            // The value 0 is set first, so the property exists even outside a request or where
            // session state is off.
            data.Properties[SESSION_FUNZ_CODE] = 0;

            //AGGIUNGE IL CODICE FUNZIONE PRESO DALLA SESSIONE
            HttpContext ctx = HttpContext.Current;  
            if(ctx != null && ctx.Session != null)
            {
                HttpSessionState session = ctx.Session;
                // If the session has no entry under this key, the indexer returns null and null is
                // stored in place of 0.
                data.Properties[SESSION_FUNZ_CODE] = session[SESSION_FUNZ_CODE];
            }
        }
    }
}
