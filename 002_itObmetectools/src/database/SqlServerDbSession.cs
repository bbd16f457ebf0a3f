/*
 * Binds the generic session to SQL Server. It supplies SqlConnection and SqlCommand objects, reads
 * the identity of an inserted row by batching SCOPE_IDENTITY() with the insert, and lists the user
 * tables from sysobjects. Both reading methods close their reader in a finally block and wrap any
 * read error in DbException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

using log4net;

namespace it.Obmetec.tools.database
{
	/// <summary>
	/// Summary description for MsSqlSession.
	/// </summary>
	public class SqlServerDbSession:BaseDbSession
	{
		protected override IDbConnection GetConnection()
		{
			return new SqlConnection(ConnectionString);
		}
	    
		public override IDbCommand GetCommand(string query)
		{			
			IDbCommand cmd=new SqlCommand();
			cmd.CommandText=query;
			return cmd;
		}

		public override int ExecuteWriteAndReadIdentity(IDbCommand command, Table table, Field identityfield)
		{
			// The identity query is appended to the same batch, so it runs on the same connection
			// right after the write. SCOPE_IDENTITY() leaves out ids created by triggers.
			command.CommandText += ";SELECT SCOPE_IDENTITY()";
			// Returned unchanged when the batch yields no row.
			int id = -1;
			IDataReader dr = null;
			try
			{
				dr = ExecuteRead(command);

				if(dr.Read())
				{
					Object val = dr.GetValue(0);

					// When no identity was produced, SCOPE_IDENTITY() gives DBNull, whose text is
					// empty. Convert.ToInt32 then throws, and the catch below turns that into
					// DbException.
					id = Convert.ToInt32(val.ToString());
				}
			}
			catch(Exception e)
			{
				throw new DbException("Error reading identity", e);
			}
			finally
			{
				// A failure while closing the reader is only printed to the console, so it does
				// not replace the result or the exception already in flight.
				try
				{
					if (dr != null)
						dr.Close();
				}
				catch(Exception e)
				{
					Console.WriteLine(e);
				}
			}
			
			return id;
		}

		#region extended database functions

		public override Table[] getTableList()
		{
			ArrayList tableList=new ArrayList();

			IDataReader dr = null;

			// XTYPE 'U' selects only user tables, so views, procedures and system tables are not
			// listed.
			string query = "SELECT name FROM sysobjects WHERE XTYPE='U'";

			try
			{
				IDbCommand command=GetCommand(query);
				dr=ExecuteRead(command);

				while(dr.Read())
				{
					Object val = dr.GetValue(0);

					Table t=new Table(Convert.ToString(val.ToString()));
					
					tableList.Add(t);
				}
			}
			catch(Exception e)
			{
				throw new DbException("Error reading table list", e);
			}
			finally
			{
				try
				{
					if (dr != null)
						dr.Close();
				}
				catch(Exception e)
				{
					Console.WriteLine(e);
				}
			}
			// Builds a typed Table array from the untyped list. A database with no user tables
			// gives an empty array.
			return (Table[]) tableList.ToArray(typeof (Table));
		}

		#endregion extended database functions
	}
}
