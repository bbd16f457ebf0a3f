/*
 * Specializes the ODBC session for MySQL. After running the insert, it reads the new row's
 * identity with a second query sent through the same command object.
 */
using System;
using System.Data;

namespace it.Obmetec.tools.database
{
	/// <summary>
	/// Summary description for MySqlSession.cs.
	/// </summary>
	public class MySqlOdbcDbSession:OdbcDbSession
	{
		public override int ExecuteWriteAndReadIdentity(IDbCommand command, Table table, Field identityfield)
		{
			ExecuteWrite(command);
			// The command's text is overwritten here, so after this call the caller's command no
			// longer holds the insert statement.
			command.CommandText="SELECT LAST_INSERT_ID()";
			// Stays -1 when the identity query returns no row.
			int id = -1;
			IDataReader dr = null;
			try
			{
				dr = ExecuteRead(command);

				if(dr.Read())
				{
					Object val = dr.GetValue(0);

					id = Convert.ToInt32(val.ToString());
				}
			}
			catch(Exception e)
			{
				throw new DbException("Error reading identity", e);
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
			
			return id;
		}

		public override Table[] getTableList()
		{
			throw new DbException("Error non ancora implementato");
		}
	}
}
