using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;

namespace it.Obmetec.tools.database
{
	/// <summary>
	/// Classe per gestire le connessioni OleDb
	/// è in grado di creare connessioni OleDb e di recuperare una lista di tabelle e colonne
	/// </summary>
	public class OleDbSession: BaseDbSession
	{
		/// <summary>
		/// Returns a new, unopened connection on every call.
		/// </summary>
		protected override IDbConnection GetConnection()
		{
			return new OleDbConnection(ConnectionString);
		}

		#region ResidentObjHelper recupero connessioni
		/// <summary>
		/// The command is bound to no connection, so the caller assigns one before executing.
		/// </summary>
		public override IDbCommand GetCommand(string query)
		{
			IDbCommand command = new OleDbCommand();

			command.CommandText = query;

			return command;
		}
		#endregion

		#region uso varie connessioni
		public override int ExecuteWriteAndReadIdentity(IDbCommand command, Table table, Field identityfield)
		{

			throw new DbException("Non ancora implementato!");
		}
		#endregion

		#region recupero schema database
		public override Table[] getTableList()
		{
			ArrayList tablelist = new ArrayList();


			try
			{
				// Restrictions are catalog, schema, table name and type. "TABLE" keeps only base
				// tables, leaving out views and system tables. The connection must already be
				// open.
				System.Data.DataTable OleTables;

				// leggo la lista delle tabelle
				OleTables = ((OleDbConnection)this.Connection).GetOleDbSchemaTable(OleDbSchemaGuid.Tables,new object[]{null,null,null,"TABLE"});
				
				foreach (System.Data.DataRow OleTable in OleTables.Rows) 
				{
					Table table = new Table(OleTable["TABLE_NAME"].ToString());

					tablelist.Add(table);
				}
			}
			catch(Exception e)
			{
				// Any failure is rethrown as DbException with the cause as inner exception.
				throw new DbException("Error reading table list", e);
			}
			finally
			{
			}

			return (Table[])tablelist.ToArray(typeof(Table));
		}
		#endregion
	}
}
