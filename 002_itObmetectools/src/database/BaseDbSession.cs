using System;
using System.Data;
using it.Obmetec.tools.util.log;

namespace it.Obmetec.tools.database
{
	/// <summary>
	/// Base session that owns one connection and at most one transaction. Subclasses supply the
	/// provider connection and commands. Open must run before any transaction or command.
	/// </summary>
	public abstract class BaseDbSession : IDbSession
	{
		#region Membri
		private IDbConnection m_dbconnection = null;
		private IDbTransaction m_dbtransaction = null;
		/// <summary>
		/// Value is in seconds. It is applied by ExecuteRead only.
		/// </summary>
		private int m_CommandTimeOut = 60;		
		// Memorizza la stringa di connessione per evitare di scriverla nel web.config
		private string m_connectionstring = null;
		#endregion

		#region Proprietà
		/// <summary>
		/// Stringa di connessione 
		/// </summary>
		public string ConnectionString {
			get { return m_connectionstring; }
			set { m_connectionstring = value; }
		}

		/// <summary>
		/// Timeout per i comandi
		/// </summary>
		public int CommandTimeOut {
			get { return m_CommandTimeOut; }
			set { m_CommandTimeOut = value; }
		}

		/// <summary>
		/// Connessione al DB
		/// </summary>
		protected IDbConnection Connection {
			get { return m_dbconnection; }
		}

		/// <summary>
		/// Tipo della connessione al DB
		/// </summary>
		public Type ConnectionType {
			// Throws before Open, because no connection exists yet.
			get { return m_dbconnection.GetType(); }
		}
		#endregion

		#region Funzioni di IDisposable
		/// <summary>
		/// Libera le risorse
		/// </summary>
        public void Dispose() {
			Dispose(true);
			// Si chiede al garbage collector di non richiamare il distruttore 
			// quando verrà liberata la memoria, dato che è già stato fatto
			GC.SuppressFinalize(this);
		}

		~BaseDbSession() {
			// The finalizer passes false, so the connection and transaction are not touched from
			// the finalizer thread.
			Dispose(false);
		}
		#endregion

		#region Funzioni eseguite con la connessione aperta
		protected abstract IDbConnection GetConnection();
		#endregion

        #region Funzioni di creazione della connessione
        /// <summary>
        /// Apre la connessione
        /// </summary>
        public void Open()
        {
			try {
				m_dbconnection = GetConnection();
				m_dbconnection.Open();
				// The counter is static, so it is shared by every session in the process. It rises
				// only after a successful open and is used only in log messages.
				System.Threading.Interlocked.Increment(ref m_openConnections);
			} catch (Exception ex) {
				LogManager.Logger.Error("Open Connection - " + m_openConnections + " connections open", ex);	
				throw new DbException("Error opening connection", ex);
			}
		}

        /// <summary>
        /// Chiude la connessione
        /// </summary>
        public void Close()
        {
			if (m_dbconnection != null) {
				try {
					m_dbconnection.Close();
					// Close also disposes the connection, so the session must call Open again
					// before reuse.
					m_dbconnection.Dispose();
					System.Threading.Interlocked.Decrement(ref m_openConnections);
				} catch (Exception ex) {
					LogManager.Logger.Debug("Close Connection - " + m_openConnections + " connections open", ex);
					throw new DbException("Error closing connection", ex);
				}
			}
		}
		#endregion

        #region Funzioni di Gestione delle Transazioni Database
        /// <summary>
        /// Avvia la transazione
        /// </summary>
        public void BeginTransaction() {
			this.BeginTransaction(IsolationLevel.ReadCommitted);
		}

        /// <summary>
        /// Avvia la transazione specificando anche l'isolation level
        /// </summary>
        public void BeginTransaction(IsolationLevel isolationlevel) {
			try {
				// Needs an open connection. The transaction is kept and attached to every later
				// command until commit or rollback.
				m_dbtransaction = m_dbconnection.BeginTransaction(isolationlevel);
			}catch (Exception e) {
				throw new DbException("Error starting transaction", e);
			}
		}

        /// <summary>
        /// Conferma la transazione
        /// </summary>
        public void CommitTransaction() {
			// With no active transaction, commit is a no-op. The same holds for rollback below.
			if (m_dbtransaction != null) {
				try {
					m_dbtransaction.Commit();
					// The field is cleared only on success, so after a failed commit the old
					// transaction stays attached.
					m_dbtransaction = null;
				} catch (Exception e) {
					throw new DbException("Error committing transaction", e);
				}
			}
		}

        /// <summary>
        /// Annulla la transazione
        /// </summary>
        public void RollbackTransaction() {
			if (m_dbtransaction != null) {
				try {
					m_dbtransaction.Rollback();
					m_dbtransaction = null;
				} catch (Exception e) {
					throw new DbException("Error rolling back transaction", e);
				}
			}
		}
		#endregion

        #region Funzioni di esecuzione
        /// <summary>
        /// Crea il command
        /// </summary>
		public abstract IDbCommand GetCommand(string query);

        /// <summary>
        /// Esegue il comando in lettura
        /// </summary>
        public IDataReader ExecuteRead(IDbCommand command) {
			try {
				// Each command is bound to this session's connection and its current transaction,
				// which may be null.
				command.Connection = m_dbconnection;
				command.Transaction = m_dbtransaction;
				command.CommandTimeout = m_CommandTimeOut;
				// The reader holds the connection busy. Close it before running the next command
				// on this session.
				return command.ExecuteReader();
			} catch (Exception ex) {
				throw new DbException("Error reading", ex);
			}
		}

        /// <summary>
        /// Esegue il comando in scrittura
        /// </summary>
        public void ExecuteWrite(IDbCommand command) {
			try {
				command.Connection = m_dbconnection;
				command.Transaction = m_dbtransaction;
				// CommandTimeOut is not applied here, so writes use the provider's default
				// timeout.
				command.ExecuteNonQuery();
			} catch (Exception ex) {
				throw new DbException("Error reading", ex);
			}
		}
        #endregion

        #region Funzioni di esecuzione con scrittura e lettura
        /// <summary>
        /// Esegue il comando in scrittura e restituisce l'ultimo identity del
        /// campo specificato. campo_identity deve essere incluso
        /// nella query in modo che possa essere letto prima di chiudere la connessione.
        /// </summary>
        public abstract int ExecuteWriteAndReadIdentity(IDbCommand command, Table table, Field identityfield); 
        #endregion

        #region MIDWARE
        /// <summary>
        /// ritorna la lista di tabelle (semplificazione della query di gestione schema DB)
        /// </summary>
        public abstract Table[] getTableList();
        #endregion


        #region Dispose
        private static int m_openConnections;
        /// <summary>
        /// Rilascio delle risorse
        /// </summary>
        protected virtual void Dispose(bool disposing) {
			if (disposing) {
				if (m_dbconnection != null) {
					// Open connections go through Close so the shared counter drops. Others are
					// disposed directly, and the counter stays as it is.
					if (m_dbconnection.State == ConnectionState.Open) {
						try {
							// Errors from Close are logged and swallowed, so Dispose does not
							// rethrow them.
							Close();
						} catch (Exception ex) {
							LogManager.Logger.Error("Dispose Connection - " + m_openConnections + " connections open", ex);
						}
					} else
						m_dbconnection.Dispose();

					m_dbconnection = null;
				}
				
				if (m_dbtransaction != null) {
					m_dbtransaction.Dispose();
					m_dbtransaction = null;
				}
			}
            System.Diagnostics.Debug.WriteLine("Disposing connection: " + m_openConnections);
		}   
        #endregion        
    }
}
