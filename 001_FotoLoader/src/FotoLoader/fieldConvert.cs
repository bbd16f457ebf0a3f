using System;
using System.Data;

namespace FotoLoader
{
	/// <summary>
	/// Converte un campo generico in un campo t con controllo sul DBNull
	/// </summary>
	///
	
	
	class fieldConvert
	{
		public static string ToString(string field, DataRow row)
		{
			//se un campo non esiste ritorno null
			if  (row.Table.Columns.Contains(field))
			{
				//se è un DBNull ritorno il null
				if (row[field].Equals(DBNull.Value))
					return null;
				else
					return Convert.ToString(row[field]).Trim();
			}

			return null;
		}

		/// <summary>
		/// Returns FLAG.Item with specified false for absent, null or unreadable values; any value
		/// other than exactly "S" (case-sensitive) maps to N.
		/// </summary>
		public static FLAG ToFlag(string field, DataRow row, out bool specified)
		{
			specified = false;

			//se un campo non esiste ritorno null
			if  (row.Table.Columns.Contains(field))
			{
				//se è un DBNull ritorno il null
				if (row[field].Equals(DBNull.Value))
					return FLAG.Item;
				else
				{
					try
					{
						specified = true;
						return Convert.ToString(row[field]).Equals("S")? FLAG.S :  FLAG.N;
					}
					catch
					{
						specified = false;
						return FLAG.Item;
					}
				}
			}
			else
			{	//se manca il campo privacy lo si considera accettato
				// An absent "privacy" column counts as consent, S with specified true; only this
				// field name gets that default.
				if (field.Equals("privacy")) 
				{
					specified = true;
					return FLAG.S;
				}
				return FLAG.Item;
			}
		}

		/// <summary>
		/// DateTime.MinValue stands for no value; callers must check specified, since parsing
		/// follows the current culture.
		/// </summary>
		public static DateTime ToDate(string field, DataRow row, out bool specified)
		{
			specified = false;
			//se un campo non esiste ritorno null
			if  (row.Table.Columns.Contains(field))
			{
				//se è un DBNull ritorno il null
				if (row[field].Equals(DBNull.Value))
					return DateTime.MinValue;
				else
				{
					try
					{
						specified = true;
						return Convert.ToDateTime(row[field]);
					}
					catch
					{
						specified = false;
						return DateTime.MinValue;
					}
				}

			}
			
			return DateTime.MinValue;
		}

		/// <summary>
		/// decimal.MinValue is the no-value sentinel; read specified rather than comparing to it.
		/// </summary>
		public static decimal ToDecimal(string field, DataRow row, out bool specified)
		{
			specified = false;
			//se un campo non esiste ritorno null
			if  (!row.Table.Columns.Contains(field))
			{
				return decimal.MinValue;
			}
			
			//se è un DBNull ritorno il null
			if (row[field].Equals(DBNull.Value))
			{
				return decimal.MinValue;
			}
			
			try
			{
				specified = true;
				return Convert.ToDecimal(row[field]);
			}
			catch
			{
				specified = false;
				return decimal.MinValue;
			}
		}

		public static int ToInt(string field, DataRow row, out bool specified)
		{
			specified = false;
			//se un campo non esiste ritorno null
			if  (!row.Table.Columns.Contains(field))
				return int.MinValue;
			
			//se è un DBNull ritorno il null
			if (row[field].Equals(DBNull.Value))
				return int.MinValue;
			
			try
			{
				int cont = Convert.ToInt32(row[field]);
				// int.MinValue read from the file is treated as not specified, because it equals
				// the sentinel.
				specified = cont > int.MinValue;
				return  cont;
			}
			catch
			{
				specified = false;
				return int.MinValue;
			}
		}

		/// <summary>
		/// Case-insensitive "buono" and "medio" map to their states; everything else, including
		/// empty, becomes Scarso but is still specified.
		/// </summary>
		public static STATO ToStato(string field, DataRow row, out bool specified)
		{
			specified = false;
			//se un campo non esiste ritorno null
			if  (row.Table.Columns.Contains(field))
			{

				//se è un DBNull ritorno il null
				if (row[field].Equals(DBNull.Value))
					return STATO.Scarso;
				else
				{

					try
					{
						specified = true;
						string val =  Convert.ToString(row[field]).ToLower() ;
						return val.Equals("buono")? STATO.Buono :  val.Equals("medio")? STATO.Medio : STATO.Scarso;
					}
					catch
					{
						specified = false;
						return STATO.Scarso;
					}
				}

			}
			
			return STATO.Scarso;
		}

		/// <summary>
		/// Pads shorter values with leading zeros to five characters, e.g. "123" becomes "00123";
		/// longer values pass through unchanged.
		/// </summary>
		public static String ToCap(string field, DataRow row)
		{
			//se un campo non esiste ritorno null
			if  (row.Table.Columns.Contains(field))
			{
				//se è un DBNull ritorno il null
				if (row[field].Equals(DBNull.Value))
					return null;
				else
				{
					string ris=Convert.ToString(row[field]);
					if (!ris.Length.Equals(5))
						return ris.PadLeft(5,'0');
					else 
						return ris;

				}

			}

			return null;
		}


	}
}
