using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;

namespace it.Obmetec.tools.database
{
	/// <summary>
	/// Summary description for ExcelDbSession.
	/// </summary>
	public class ExcelDbSession: OleDbSession
	{
		public override int ExecuteWriteAndReadIdentity(System.Data.IDbCommand command, Table table, Field identityfield)
		{

			throw new DbException("Non ancora implementato!");
		}

		/// <summary>
		/// Unlike the base class, this also fills each table's Fields.
		/// </summary>
		public override Table[] getTableList()
		{
			ArrayList tablelist = new ArrayList();


			try
			{
				#region leggo la lista dle tabelle
				System.Data.DataTable OleTables;

				// leggo la lista delle tabelle
				OleTables = ((OleDbConnection)this.Connection).GetOleDbSchemaTable(OleDbSchemaGuid.Tables,new object[]{null,null,null,"TABLE"});
				

				foreach (System.Data.DataRow OleTable in OleTables.Rows) 
				{
					// Sheet names are bracketed for use in queries since they can hold "$" or
					// spaces. The column lookup below uses the raw name.
					Table table = new Table("[" + OleTable["TABLE_NAME"].ToString() + "]");

					// per velocizzare la lettura delle colonne faccio un'altra query in modo da ottenere la sola tabella corrente
					System.Data.DataTable OleColumns = ((OleDbConnection)this.Connection).GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[]{null,null,OleTable["TABLE_NAME"].ToString()});
				
					// leggo la lista delle colonne di questa tabella
					ArrayList columnlist = new ArrayList();
					// Sorted by ordinal_position so fields keep sheet order. DataTable column
					// lookup ignores case, so the lowercase names match the schema columns.
					foreach(System.Data.DataRow OleColumn in OleColumns.Select("","ordinal_position"))
					{
						columnlist.Add(new Field(table, OleColumn["column_name"].ToString()));
					}

					table.Fields = (Field[])columnlist.ToArray(typeof(Field));

					tablelist.Add(table);
				}
				#endregion

			}
			catch(Exception e)
			{
				throw new DbException("Error reading table list", e);
			}
			finally
			{
			}

			return (Table[])tablelist.ToArray(typeof(Table));
		}
	}
}
