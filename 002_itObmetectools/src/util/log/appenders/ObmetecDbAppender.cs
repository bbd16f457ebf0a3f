/*
 * Connection settings are copied from ObmetecLog when the appender is built, and the command is
 * set to call SP_NAME as a stored procedure. ActivateOptions then adds six procedure parameters,
 * each fed by a layout over the logging event, and only after that hands over to the base class.
 * The base class opens the connection and writes each event through the command. The event
 * properties MethodCaller, Exception and username are read by name, so whatever logs through this
 * appender must set them for those columns to carry data.
 */
using System;
using static it.Obmetec.tools.database.DbConnection;
using log4net.Appender;
using log4net.Layout;


namespace it.Obmetec.tools.util.log.appenders
{
    /// <summary>
    /// Writes each event to the database by calling a stored procedure, using the connection set in
    /// ObmetecLog.
    /// </summary>
    internal class ObmetecDbAppender : AdoNetAppender
    {
        /// <summary>
        /// The procedure's parameter names must match the names added in InitParameters.
        /// </summary>
        private const string SP_NAME = "w2_LogMessage";
        
        //  Costruttore
        internal ObmetecDbAppender()
        {
            // The connection string is copied here once, so a later change in ObmetecLog does not
            // reach an appender that already exists.
            InitConnection();
        }

        public override void ActivateOptions()
        {
            // Parameters are added first so that they are in place when the base class sets up its
            // connection and starts writing events.
            InitParameters();

            base.ActivateOptions();
        }

        /// <summary>
        /// ConnectionType takes an assembly-qualified type name, which the base class loads to
        /// create the connection.
        /// </summary>
        protected virtual void InitConnection()
        {
            // --- Property
            this.ConnectionType = ObmetecLog.ConnectionType.AssemblyQualifiedName;
            this.ConnectionString = ObmetecLog.ConnectionString;
            this.CommandType = System.Data.CommandType.StoredProcedure;
            this.CommandText = SP_NAME;
        }

        /// <summary>
        /// Each string parameter wraps a PatternLayout in Layout2RawLayoutAdapter, so the pattern's
        /// rendered text becomes the parameter value.
        /// </summary>
        protected virtual void InitParameters()
        {
            AdoNetAppenderParameter dt = new AdoNetAppenderParameter();
            dt.ParameterName = "@log_date";
            dt.DbType = System.Data.DbType.DateTime;
            // RawTimeStampLayout passes the event time stamp as a DateTime value rather than text,
            // which matches DbType.DateTime.
            dt.Layout = new RawTimeStampLayout();

            AdoNetAppenderParameter lvl = new AdoNetAppenderParameter();
            lvl.ParameterName = "@log_level";
            lvl.DbType = System.Data.DbType.String;
            lvl.Size = 50;
            lvl.Layout = new Layout2RawLayoutAdapter(new PatternLayout("%level"));

            AdoNetAppenderParameter caller = new AdoNetAppenderParameter();
            caller.ParameterName = "@caller";
            caller.DbType = System.Data.DbType.String;
            caller.Size = 255;
            // A %property pattern renders the named event property; log4net writes "(null)" when
            // the event does not carry that property.
            caller.Layout = new Layout2RawLayoutAdapter(new PatternLayout("%property{MethodCaller}"));

            AdoNetAppenderParameter msg = new AdoNetAppenderParameter();
            msg.ParameterName = "@message";
            msg.DbType = System.Data.DbType.String;
            msg.Size = 2000;
            msg.Layout = new Layout2RawLayoutAdapter(new PatternLayout("%message"));

            AdoNetAppenderParameter ex = new AdoNetAppenderParameter();
            ex.ParameterName = "@exception";
            ex.DbType = System.Data.DbType.String;
            ex.Size = 1000;
            ex.Layout = new Layout2RawLayoutAdapter(new PatternLayout("%property{Exception}"));

            AdoNetAppenderParameter user = new AdoNetAppenderParameter();
            user.ParameterName = "@username";
            user.DbType = System.Data.DbType.String;
            user.Size = 50;
            user.Layout = new Layout2RawLayoutAdapter(new PatternLayout("%property{username}"));

            // These six parameters are the full argument list passed to the procedure for each
            // event.
            this.AddParameter(dt);
            this.AddParameter(lvl);
            this.AddParameter(caller);
            this.AddParameter(msg);
            this.AddParameter(ex);
            this.AddParameter(user);
        }
    }
}
