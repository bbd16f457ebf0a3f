/*
 * Contract for a disposable database session: it holds a connection string, opens and closes the
 * connection, runs transactions, builds and executes read and write commands, and lists tables.
 */
using System;
using System.Data;

namespace it.Obmetec.tools.database
{
	public interface IDbSession : IDisposable
	{
		string ConnectionString { get; set; }
		void Open();
		void Close();
		void BeginTransaction();
		void CommitTransaction();
		void RollbackTransaction();
		IDataReader ExecuteRead(IDbCommand command);
		void ExecuteWrite(IDbCommand command);
		IDbCommand GetCommand(string query);
		int ExecuteWriteAndReadIdentity(IDbCommand command, Table table, Field identityfield);
		Table[] getTableList();
		Type ConnectionType { get; }
	}
}
