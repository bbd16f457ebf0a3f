using System.Data;
using System.Data.Odbc;
using it.Obmetec.tools.util.log;

namespace it.Obmetec.tools.database {
	/// <summary>
	/// ODBC flavour of the session. It stays abstract because reading identity values is left to
	/// subclasses.
	/// </summary>
	public abstract class OdbcDbSession : BaseDbSession {
		protected override IDbConnection GetConnection() {
			return new OdbcConnection(ConnectionString);
		}

		public override IDbCommand GetCommand(string query) {
			IDbCommand command = new OdbcCommand();
			command.CommandText = query;
			return command;
		}

        /// <summary>
        /// ritorna la lista di tabelle (semplificazione della query di gestione schema DB)
        /// </summary>
        public override Table[] getTableList()
        {
            // Always throws; the table list is not available through this session.
            throw new DbException("Error non ancora implementato");
        }
    }
}
