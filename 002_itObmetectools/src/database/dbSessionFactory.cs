/*
 * Creates the IDbSession implementation that matches a database type name and hands it the
 * connection string. Both values can come from the application's appSettings, and the overloads
 * let the caller give the connection string alone or both values directly.
 */
using System;
using System.Configuration;
using it.Obmetec.tools.database;

namespace it.Obmetec.tools.database
{
	public class DbSessionFactory
	{
		private static string APPSETTINGS_KEY_CONNECTIONSTRING = "it.Obmetec.tools.database.connectionstring";
		private static string APPSETTINGS_KEY_DBTYPE = "it.Obmetec.tools.database.dbtype";

        public static string DBTYPE_SQLSERVER = "sqlserver";
		public static string DBTYPE_MYSQL = "mysql";
        public static string DBTYPE_EXCEL = "excel";

        public static IDbSession CreateInstance()
		{
			// Both keys are checked before either is used, so a missing setting gives a
			// DbException naming it rather than a null reaching the type check.
			if (ConfigurationManager.AppSettings[APPSETTINGS_KEY_CONNECTIONSTRING] == null)
				throw new DbException("Connection string not found in configuration");
			if (ConfigurationManager.AppSettings[APPSETTINGS_KEY_DBTYPE] == null)
				throw new DbException("Db type not found in configuration");

            return CreateInstance(ConfigurationManager.AppSettings[APPSETTINGS_KEY_CONNECTIONSTRING], 
                ConfigurationManager.AppSettings[APPSETTINGS_KEY_DBTYPE]);
		}

        public static IDbSession CreateInstance(string connectionstring, string dbtype)
		{
            IDbSession result = null;

            // The match ignores case through ToLower, so "SqlServer" picks SqlServerDbSession; any
            // name other than the three constants throws DbException, and a null dbtype throws
            // NullReferenceException.
            if (dbtype.ToLower().Equals(DBTYPE_SQLSERVER)) result = new SqlServerDbSession();
            else if (dbtype.ToLower().Equals(DBTYPE_MYSQL)) result = new MySqlOdbcDbSession();
            else if (dbtype.ToLower().Equals(DBTYPE_EXCEL)) result = new ExcelDbSession();
            else throw new DbException("No implementation available for db type \"" + dbtype + "\"");

            result.ConnectionString = connectionstring;
			return result;
        }

        public static IDbSession CreateInstance(string connectionstring)
        {
			if (ConfigurationManager.AppSettings[APPSETTINGS_KEY_DBTYPE] == null)
				throw new DbException("Db type not found in configuration");
            return CreateInstance(connectionstring, ConfigurationManager.AppSettings[APPSETTINGS_KEY_DBTYPE]);
		}
    }
}
