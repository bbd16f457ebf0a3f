using System;
using System.IO;
using System.Data;

namespace FotoLoader
{
	/// <summary>
	/// Legge un csv e restituisce una datatable con l'intestazione.
	/// </summary>
	class csvLoader
	{
		/// <summary>
		/// The first line is the header; an empty existing file makes rows[0] throw.
		/// </summary>
		public DataTable Load(string filename, string separator)
		{
			//serve per skippare la prima
			int firsttime=0;

			//se il file non esiste restituisco una struttura vuota
			if (!File.Exists(filename))
				return  new  DataTable() ;

			
			string [] rows = File.ReadAllLines(filename);
			//creo la data table con l'intestazione 
			DataTable catalogo = createTable( rows[0],separator);

            char sep = separator[0];

            // The split is plain, so quoted fields holding the separator shift columns; a row with
            // more fields than header columns throws, and fewer leaves the rest DBNull.
            foreach (string row in rows)
			{
				if (firsttime == 0)
				{
					firsttime=1;
					continue;
				}
				else
				{	
					//conto i campi con lo split
					string[] rowvalues = row.Split(sep);  //campi della <row>
					DataRow dr=catalogo.NewRow() ;

					// The counter is reused as the column index for each data row.
					firsttime=0;//riparto per l'other rows

					//loop for other rows
					foreach(string val in rowvalues)
					{
							//creo il campo
							dr[firsttime]=val;
							firsttime++;
					}

					//aggiungo la riga alla catalogo
					catalogo.Rows.Add(dr);
				}
			}
			
			catalogo.AcceptChanges();
			return catalogo;
		}

		private DataTable createTable(string testata, string separator)
		{

            DataTable catalogo=new DataTable();
            char sep = separator[0];
			
			//setto testata
			string[] campi = testata.Split(sep);

			//prendo i campi e li aggiungo alla collezione
			foreach(string val in campi)
				catalogo.Columns.Add(val);

			catalogo.AcceptChanges();	
			return catalogo;

		}

	}
}
