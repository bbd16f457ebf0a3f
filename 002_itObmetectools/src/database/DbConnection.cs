using System;
using System.Configuration;
using System.Web;

using it.Obmetec.tools.database;

namespace it.Obmetec.tools.database
{
    /// <summary>
    /// Summary description for DbConnectionFactory.
    /// </summary>
    public sealed class DbConnection
    {
        private const string DB_TYPE = "SQLServer";

        //---DB
        private const string ConnStringNameObmetec = "ObmetecConnectionString";
        private const string ConnStringNameObmetec2 = "Obmetec2ConnectionString";
        private const string ConnStringNameObmetecConc = "ObmetecWebConnectionString";
        private const string ConnStringNameObmetecLog = "ObmetecSessionConnectionString";

        /// <summary>
        /// These static fields are read when the class is first used. If any of the five connection
        /// string names is missing from the configuration, type initialisation fails for every
        /// member of the class.
        /// </summary>
        private static string connStringObmetec = ConfigurationManager.ConnectionStrings[ConnStringNameObmetec].ConnectionString;
        private static string connStringObmetec2 = ConfigurationManager.ConnectionStrings[ConnStringNameObmetec2].ConnectionString;
        private static string connStringObmetecConc = ConfigurationManager.ConnectionStrings[ConnStringNameObmetecConc].ConnectionString;
        private static string connStringObmetecAltri = ConfigurationManager.ConnectionStrings["ObmetecAltriConnectionString"].ConnectionString;
        private static string connStringObmetecLog = ConfigurationManager.ConnectionStrings[ConnStringNameObmetecLog].ConnectionString;

        //Metodo che restituisce il nome del catalogo da connectionstring
        public static string GetObmetecConcDbName()
        {
            //(Initial Catalog=iw2_web; 
            string intest = "Initial Catalog=";
            string retstr = string.Empty;
            int ix = connStringObmetecConc.IndexOf(intest);
            // A connection string may also begin with Initial Catalog, at index 0.
            if (ix >= 0)
            {
                retstr = connStringObmetecConc.Substring(ix + intest.Length);
                int ix1 = retstr.IndexOf(";");
                if (ix1 > 0) retstr = retstr.Remove(ix1);
            }

            return retstr;
        }

        //Metodo che restituisce il nome del catalogo da connectionstring
        public static string GetObmetec2DbName()
        {
            string intest = "Initial Catalog=";
            string retstr = string.Empty;
            int ix = connStringObmetec2.IndexOf(intest);
            if (ix >= 0)
            {
                retstr = connStringObmetec2.Substring(ix + intest.Length);
                int ix1 = retstr.IndexOf(";");
                if (ix1 > 0) retstr = retstr.Remove(ix1);
            }

            return retstr;
        }

        /// <summary>
        /// Restituisce una session (!!!già open!!!) relativa alla connessione obmetec
        /// </summary>
        public static IDbSession ObmetecSession
        {
            get
            {
                IDbSession	Session = DbSessionFactory.CreateInstance(connStringObmetec, DB_TYPE);
                // The session is already open on return, so callers must not open it again.
                Session.Open();
                return Session;
            }
        }

        /// <summary>
        /// Restituisce una session (!!!già open!!!) relativa alla connessione obmetec2
        /// </summary>
        public static IDbSession Obmetec2Session
        {
            get
            {
                IDbSession	Session = DbSessionFactory.CreateInstance(connStringObmetec2, DB_TYPE);
                Session.Open();
                return Session;
            }
        }

        //Restituisce una session (!!!già open!!!) relativa alla connessione obmetecconc
        public static IDbSession ObmetecConcSession
        {
            get
            {
                IDbSession	Session = DbSessionFactory.CreateInstance(connStringObmetecConc, DB_TYPE);
                Session.Open();
                return Session;
            }
        }

        //Restituisce una session (!!!già open!!!) relativa alla connessione obmetecaltri
        public static IDbSession ObmetecAltriSession
        {
            get
            {
                IDbSession	Session = DbSessionFactory.CreateInstance(connStringObmetecAltri, DB_TYPE);
                Session.Open();
                return Session;
            }
        }

        //Restituisce una session (!!!già open!!!) relativa alla connessione di log
        public static IDbSession ObmetecLog
        {
            get
            {
                IDbSession Session = DbSessionFactory.CreateInstance(connStringObmetecLog, DB_TYPE);
                Session.Open();
                return Session;
            }
        }
    }
}
