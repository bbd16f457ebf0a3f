/*
 * Writes text, binary and XML files to the path held by the instance. Text output can come from a
 * string, string arrays, lists of dictionaries, DataSets or ISerializable objects. Objects are
 * first turned into a one-table DataSet by reflection: CreateDatatable makes one column per
 * property of a supported simple type, and FillDataRow copies the values, mapping sentinel minima
 * to DBNull. The DataSet overload renders each cell through print, joins the cells with Separator,
 * and passes the text to WriteTXTFile(string, string), which does the actual write. Failures
 * inside a write's try block return an empty string and leave the exception message in Errormex.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace it.Obmetec.tools.util.file
{
	/// <summary>
	/// Summary description for FileIO.
	/// </summary>
	public class FileIO
	{
		char _systemslash = Path.DirectorySeparatorChar;

		/// <summary>
		/// Used only by the text writes; the binary and XML writes ignore it.
		/// </summary>
		System.Text.Encoding _Encoding = System.Text.Encoding.Default;
		public System.Text.Encoding DefEncoding
		{
			get { return _Encoding ; }
			set { _Encoding = value ; }
		}

		/// <summary>
		/// Every constructor assigns the file name, so this initial value is always replaced.
		/// </summary>
		string _filename = "c:\\documento.txt";
		public string fileName
		{
			get{return _filename;}
			set{_filename=value;}
		}

		/// <summary>
		/// Goes between fields and between header names. TrimEnd treats its characters as a set, so
		/// with separator ";," a header ending in "," also loses that comma.
		/// </summary>
		string _separator = "\t";
		public string Separator
		{
			get{return _separator;}
			set{_separator=value;}
		}

		/// <summary>
		/// When false, the write methods delete an existing file first. WriteXMLFile(DataSet)
		/// writes nothing at all when this is true.
		/// </summary>
		bool _append = false;
		public bool Append
		{
			get{return _append;}
			set{_append=value;}
		}

		/// <summary>
		/// Message of the last failed write. WriteXMLFile(DataSet) and WriteTXTFile(string, string)
		/// clear it at the start; WriteBinaryFile does not.
		/// </summary>
		string _errormex = "";
		public string Errormex
		{
			get{return _errormex;}
			set{_errormex=value;}
		}

		/// <summary>
		/// Passed to print. True groups thousands, so 1234.5 becomes "1.234,5"; false uses it-IT
		/// "###0.##", giving "1234,5".
		/// </summary>
		bool _sepMigliaia = true;
		public bool SepMigliaia
		{
			get{return _sepMigliaia;}
			set{_sepMigliaia=value;}
		}

		public FileIO(string filename) 
		{
			_filename = filename;
		}

		public FileIO(string filename,string separator) 
		{
			_filename = filename;
			_separator = separator;
		}

		public FileIO(string filename,string separator,bool append) 
		{
			_filename = filename;
			_separator = separator;
			_append = append;
		}

		/// <summary>
		/// Returns the file name on success, or "" with Errormex set when the writing step fails.
		/// </summary>
		public string WriteBinaryFile(byte[] arByte)
		{
			
			// Any existing file is deleted unless Append is set. When Append is set, the new
			// bytes go after the old content.
			if (File.Exists(_filename) & !Append) 
				File.Delete(_filename);

			// FileMode.Append creates a missing file and starts at its end. After the delete
			// above, this gives a fresh file; without the delete, it appends. Opening the stream
			// is outside the try, so a bad path throws to the caller.
			BinaryWriter writer =	new BinaryWriter(new FileStream(_filename, FileMode.Append));
			try
			{
				foreach(byte b in arByte)
				{writer.Write(b);}

				writer.Flush();
				writer.Close();

				return _filename;
			}
			catch(Exception e)
			{
				writer.Close();
				_errormex = e.Message;
				return "";
			}
		}

        // serializza un dataset in XML
		public string WriteXMLFile(DataSet dsFile)
		{
			_errormex = "";
            // DataSet.WriteXml replaces the whole file, so in append mode nothing is written and
            // "" is returned without a message in Errormex.
            if (!_append)
            {
                try
                {
                    dsFile.WriteXml(_filename);
                    return _filename;
                }
                catch (Exception e)
                {
                    _errormex = e.Message;
                    return "";
                }
            }
            else
                return "";
		}

        // serializza un array di oggetti in XML
        public string WriteXMLFile(ISerializable[] dtos)
        {
            // DtoToDataset gives an empty DataSet for an empty array or on any error, so the XML
            // file is still written, just with no rows.
            DataSet dataset = DtoToDataset(dtos);

            return WriteXMLFile(dataset);

            
        }

 
		/// <summary>
		/// Every text overload ends here. A non-empty header becomes the first line, and the body
		/// follows as given, with no newline added after it.
		/// </summary>
		public string WriteTXTFile(string stFile,string intest)
		{

			// A null header is treated as no header.
			if (intest== null) intest = "";

			Errormex = "";
			if (!_append) if (File.Exists(_filename)) File.Delete(_filename);

			// The writer is created outside the try, so a failure to open the file propagates as
			// an exception instead of returning "".
			StreamWriter writer =	new StreamWriter(_filename,_append,_Encoding);
			try
			{

				if (intest.Length > 0) writer.Write(intest + Environment.NewLine);
				
				writer.Write(stFile);

				writer.Flush();
				writer.Close();

				return _filename;
			}
			catch(Exception e)
			{
				writer.Close();
				_errormex = e.Message;
				return "";
			}
		}

		/// <summary>
		/// Only the first table is written. A DataSet with no tables returns "" and no file is
		/// created or deleted.
		/// </summary>
		public string WriteTXTFile(DataSet dsFile, string[] intest)
		{
            string strIntest = "";

            if (dsFile.Tables.Count == 0) return "";

            // se non ci sono intestazioni prendo quelle del dataset
            if (intest == null)
            {
                // With no given headers, the column names of the first table form the header line.
                foreach (DataColumn dc in dsFile.Tables[0].Columns)
                {
                    strIntest += dc.ColumnName + _separator;
                }
                // Example with a tab separator and columns A and B: "A\tB\t" is trimmed to "A\tB".
                // The Length check leaves a lone one-character string untouched.
                if (strIntest.Length > 1) strIntest = strIntest.TrimEnd(_separator.ToCharArray());
            }
            else
            {
                foreach (string s in intest)
                {
                    strIntest += s + _separator;
                }
                if (strIntest.Length > 1) strIntest = strIntest.TrimEnd(_separator.ToCharArray());
            }


            StringBuilder strSerializzati = new StringBuilder();
            foreach (DataRow row in dsFile.Tables[0].Rows)
            {
                foreach (object item in row.ItemArray)
                {
                    // DBNull cells fall into print's default branch, and their empty ToString()
                    // leaves the field blank.
                    strSerializzati.Append(FileIO.print(item, this._sepMigliaia) + _separator);
                }
                // Removes the trailing separator by exactly one character, which matches a
                // one-character separator such as the default tab.
                if (strSerializzati.Length > 0)
                    strSerializzati.Remove(strSerializzati.Length - 1, 1);

                // Every row, including the last, ends with a newline.
                strSerializzati.Append(Environment.NewLine);
            }

            return WriteTXTFile(strSerializzati.ToString(), strIntest);
		}

		/// <summary>
		/// A null header array means no header line. Each record is written as one line.
		/// </summary>
		public string WriteTXTFile(string[] arFile,string[] intest)
		{
			string instr="";

			if (intest != null)
			{
				foreach(string s in intest)
				{						
					instr = instr + s + _separator;
				}
				if(instr.Length > 1) instr=instr.TrimEnd(_separator.ToCharArray());
			}
    
			StringBuilder stFile= new StringBuilder();
			foreach(string record in arFile)
			{
				// Embedded newline sequences become spaces, so a record cannot span lines.
				stFile.Append(record.Replace(Environment.NewLine," ")+Environment.NewLine);
			}

            return WriteTXTFile(stFile.ToString(), instr);
		}
        /// <summary>
        /// Values are written in each dictionary's enumeration order and are not matched to the
        /// header names. Unlike the string[] overload, intest must not be null, because its Length
        /// is read directly.
        /// </summary>
        public string WriteTXTFile(List<Dictionary<string, Object>> dcFile, string[] intest)
        {
            string instr = "";

            if (intest.Length > 0)
            {
                foreach (string s in intest)
                {
                    instr = instr + s + _separator;
                }
                if (instr.Length > 1) instr = instr.TrimEnd(_separator.ToCharArray());
            }

            StringBuilder stFile = new StringBuilder();
            foreach (Dictionary<string, Object> record in dcFile)
            {
                foreach (Object value in record.Values)
                {
                    stFile.Append(print(value, _sepMigliaia));
                    stFile.Append(_separator);
                }
                if (stFile.Length > 0)
                    stFile.Remove(stFile.Length - 1, 1);

                stFile.Append(Environment.NewLine);
            }

            return WriteTXTFile(stFile.ToString(), instr);
        }

        /// <summary>
        /// With a null intest, the header line is the property names taken from the first object's
        /// type.
        /// </summary>
        public string WriteTXTFile(ISerializable[] dtos, string[] intest)
        {
            DataSet dataSetFile = DtoToDataset(dtos);

            return WriteTXTFile(dataSetFile, intest);
        }
        public string WriteTXTFile(ISerializable dto, string[] intest)
        {
            // Builds the same one-table DataSet as the array overload, but with a single row. The
            // table is found by the type's simple name, which CreateDatatable set as TableName.
            DataSet ds = CreateDataset(dto);
            Type type = dto.GetType();
            DataTable dt = ds.Tables[type.Name];

            if (dto != null)
                dt.Rows.Add(FillDataRow(dt, dto));

            ds.AcceptChanges();

            return WriteTXTFile(ds, intest);

        }


		public static string FileSearch(string filename) 
		{
			return "";
		}


		/// <summary>
		/// Adds the platform directory separator only when missing. On Windows, "C:\dati" becomes
		/// "C:\dati\", and "C:\dati\" is returned unchanged.
		/// </summary>
		public static string addBkSlash(string path)
		{
			if(!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				return path + Path.DirectorySeparatorChar.ToString();
			}else
				return path;
		}

		/// <summary>
		/// Always uses "/", whatever the platform, for URL-style paths.
		/// </summary>
		public static string addSlash(string indir)
		{
			if(!indir.EndsWith("/"))
			{
				return indir+"/";
			}else
				return indir;
		}

		#region private utility
		/// <summary>
		/// Turns one cell value into text. Each sentinel that SetParameterValue maps to DBNull also
		/// prints as empty here, and Decimal -1 does too. Any formatting exception returns
		/// "&lt;error&gt;:" plus its message instead of throwing.
		/// </summary>
		public static string print(object parameterValue, bool SepMigliaia)
		{
			if (parameterValue == null) return String.Empty;

			string sValue = "";
            Type attributeType = parameterValue.GetType();
            try
            {
                // The Italian culture is used only for ungrouped numbers and for dates; grouped
                // numbers go through format.
                CultureInfo culture = new CultureInfo("it-IT");
                switch (attributeType.FullName)
                {
                    case "System.Char":
                        // The null char is a sentinel and prints as empty.
                        if ((System.Char)parameterValue != (Char)0) sValue = parameterValue.ToString(); else sValue = "";
                        break;
                    case "System.Single":
                        if ((Single)parameterValue != Single.MinValue)
                        {
                            if (SepMigliaia)
                                sValue = format(parameterValue);
                            else
                                sValue = string.Format(culture, "{0:###0.##}", parameterValue);
                        }
                        else sValue = "";
                        break;
                    // CR and LF are replaced with spaces so a value cannot break a row.
                    case "System.String":
                        if (parameterValue != null)
                            sValue = clearString(parameterValue.ToString());
                        else
                            sValue = "";
                        break;
                    case "System.Byte":
                        if ((System.Byte)parameterValue != 0) sValue = parameterValue.ToString(); else sValue = "";
                        break;
                    // Byte arrays print their type name, "System.Byte[]", not their contents.
                    case "System.Byte[]":
                        if ((System.Byte[])parameterValue != null) sValue = parameterValue.ToString(); else sValue = "";
                        break;
                    case "System.Double":
                        if ((Double)parameterValue != Double.MinValue)
                        {
                            if (SepMigliaia)
                                sValue = format(parameterValue);
                            else
                                sValue = string.Format(culture, "{0:###0.##}", parameterValue);
                        }
                        else sValue = "";
                        break;
                    case "System.Int16":
                        if ((Int16)parameterValue != Int16.MinValue)
                        {
                            if (SepMigliaia)
                                sValue = format(parameterValue);
                            else
                                sValue = string.Format(culture, "{0:###0}", parameterValue);
                        }
                        else sValue = "";
                        break;
                    // Int16.MinValue also counts as a sentinel, so a real -32768 stored in an
                    // Int32 prints as empty.
                    case "System.Int32":
                        if ((Int32)parameterValue != Int32.MinValue
                            & (Int32)parameterValue != Int16.MinValue
                            )
                        {
                            if (SepMigliaia)
                                sValue = format(parameterValue);
                            else
                                sValue = string.Format(culture, "{0:###0}", parameterValue);
                        }
                        else sValue = "";
                        break;
                    // Int64 values equal to the Int64, Int32 or Int16 minimum all print as empty.
                    case "System.Int64":
                        if ((Int64)parameterValue != Int64.MinValue
                          & (Int64)parameterValue != Int32.MinValue
                          & (Int64)parameterValue != Int16.MinValue
                          )
                        {
                            if (SepMigliaia)
                                sValue = format(parameterValue);
                            else
                                sValue = string.Format(culture, "{0:###0}", parameterValue);
                        }
                        else sValue = "";
                        break;
                    case "System.DateTime":
                        // The time of day is dropped, and day and month always take two digits.
                        if ((DateTime)parameterValue != DateTime.MinValue)
                            sValue = string.Format(culture, "{0:dd/MM/yyyy}", parameterValue);
                        else sValue = "";
                        break;
                    case "System.Decimal":
                        // Decimal -1 is blank here, while SetParameterValue keeps it as a value.
                        if ((System.Decimal)parameterValue != Decimal.MinValue
                          & (System.Decimal)parameterValue != System.Decimal.MinusOne
                          )
                        {
                            if (SepMigliaia)
                                sValue = format(parameterValue);
                            else
                                sValue = string.Format(culture, "{0:###0.##}", parameterValue);
                        }
                        else sValue = "";
                        break;

                    // Other types, such as bool or DBNull, use ToString() with newline sequences
                    // replaced by spaces.
                    default:
                        sValue = parameterValue.ToString().Replace(Environment.NewLine, " ");
                        break;
                }
                return sValue;
            }
            catch (Exception ex)
            {
                return "<error>:" + ex.Message;
            }
		}

        /// <summary>
        /// CRLF pairs are replaced first, so "a\r\nb" becomes "a b" with one space. Lone CR or LF
        /// characters then become spaces too.
        /// </summary>
        private static string clearString(string str)
        {
            string retstring = str.Replace(Environment.NewLine, " ");
            retstring = retstring.Replace(Convert.ToChar(13), ' ');
            retstring = retstring.Replace(Convert.ToChar(10), ' ');
            return retstring;
        }

        /// <summary>
        /// Groups thousands in the current culture and then forces Italian separators. Under a
        /// culture whose decimal separator is ".", 1234.5 gives "1,234.5", and swapping through the
        /// "#" placeholder turns it into "1.234,5". Under a culture that already uses ",", the
        /// first result is kept.
        /// </summary>
        private static string format(object value)
        {
            string stNum = "";
            try
            {               
                stNum = string.Format("{0:#,##0.##}", value);
                if (System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator.Equals("."))
                {
                    stNum = stNum.Replace(".", "#");
                    stNum = stNum.Replace(",", ".");
                    stNum = stNum.Replace("#", ",");
                }
                return stNum;
            }
            catch(Exception)
            {
                return value.ToString();
            }
        }


        // serializza 
        private DataSet DtoToDataset(ISerializable[] dto)
        {
            // An empty array gives a DataSet with no tables, so the DataSet text writer then
            // returns "" without writing a file.
            if (dto.Length == 0) return new DataSet();

            try
            {
                // The schema comes from the first element only, so every element needs that
                // element's type. A null first element ends in the catch below.
                DataSet ds = CreateDataset(dto[0]);
                Type type = dto[0].GetType();
                DataTable dt = ds.Tables[type.Name];
                foreach ( ISerializable d in dto)
                {
                    // Null entries are skipped, so they produce no empty rows.
                    if (d != null) dt.Rows.Add(FillDataRow(dt, d));
                }
                ds.AcceptChanges();
                return ds;
            }
            catch
            {
                // Any failure yields an empty DataSet, and the error is not reported in Errormex.
                return new DataSet();
            }
        }

		#endregion

		#region private utilities

		private static Type GetTypeFromAssembly(string assemblyName, string className)
		{
			Assembly a= Assembly.LoadFrom(assemblyName);			
			return a.GetType(className);
		}

		private static DataSet CreateDataset(ISerializable dto)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(CreateDatatable(dto));
			return ds;
		}

        /// <summary>
        /// Columns take the property's own type, and only public properties whose type passes
        /// IsSimpleProperty become columns.
        /// </summary>
        private static DataTable CreateDatatable(ISerializable dto)
        {
            DataTable dt = new DataTable();
            Type type = dto.GetType();
            PropertyInfo[] properties = type.GetProperties();

            // DtoToDataset and WriteTXTFile(ISerializable, string[]) look the table up by this
            // name.
            dt.TableName = type.Name;

            foreach (PropertyInfo p in properties)
            {
                if (IsSimpleProperty(p))
                {
                    dt.Columns.Add(p.Name, p.PropertyType);
                }
            }
            return dt;
        }

		/// <summary>
		/// Returns null instead of throwing when reading a property or assigning a cell fails.
		/// </summary>
		private static DataRow FillDataRow(DataTable dt, ISerializable dto)
		{
            try
            {
                Type type = dto.GetType();
                PropertyInfo[] properties = type.GetProperties();

                DataRow row = dt.NewRow();
                object valore = new object();

                foreach (PropertyInfo p in properties)
                {
                    if (IsSimpleProperty(p))
                    {
                        row[p.Name] = SetParameterValue(p.GetValue(dto, null));
                    }
                }
                return row;
            }
            catch
            {
                return null;
            }
		}

		/// <summary>
		/// Matches on the exact type name, so bool, enums and nullable types such as int? are not
		/// columns.
		/// </summary>
		private static bool IsSimpleProperty(PropertyInfo p)
		{
			switch (p.PropertyType.FullName)
			{
				case "System.Char":
				case "System.Single":
				case "System.Byte":
				case "System.Byte[]":
				case "System.Double":
				case "System.Int16":
				case "System.Int32":
				case "System.Int64":
				case "System.DateTime":
				case "System.Decimal":
				case "System.String":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Maps sentinel values to DBNull before they are stored in a row. For example, an Int64 of
		/// -2147483648 (Int32.MinValue) becomes DBNull, and non-sentinel values pass through
		/// unchanged.
		/// </summary>
		private static object SetParameterValue(object parameterValue)
		{
			if (parameterValue == null)	return DBNull.Value;
            Type attributeType = parameterValue.GetType();
            object attributeValue = parameterValue;

            switch (attributeType.FullName)
            {
                case "System.Char":
                    if ((System.Char)parameterValue == 0)
                        attributeValue = DBNull.Value;

                    break;
                case "System.Single":
                    if ((Single)parameterValue == Single.MinValue)
                        attributeValue = DBNull.Value;

                    break;
                case "System.Byte":
                    if ((System.Byte)parameterValue == 0)
                        attributeValue = DBNull.Value;

                    break;
                case "System.Byte[]":
                    if ((System.Byte[])parameterValue == null)
                        attributeValue = DBNull.Value;
                    break;
                case "System.Double":
                    if ((Double)parameterValue == Double.MinValue)
                        attributeValue = DBNull.Value;

                    break;
                case "System.Int16":
                    if ((Int16)parameterValue == Int16.MinValue)
                        attributeValue = DBNull.Value;

                    break;
                case "System.Int32":
                    if ((Int32)parameterValue == Int32.MinValue
                        | (Int32)parameterValue == Int16.MinValue
                        )
                        attributeValue = DBNull.Value;

                    break;
                case "System.Int64":
                    if ((Int64)parameterValue == Int64.MinValue
                      | (Int64)parameterValue == Int32.MinValue
                      | (Int64)parameterValue == Int16.MinValue
                      )
                        attributeValue = DBNull.Value;

                    break;
                case "System.DateTime":
                    if ((DateTime)parameterValue == DateTime.MinValue)
                        attributeValue = DBNull.Value;
                    break;
                case "System.Decimal":
                    if ((System.Decimal)parameterValue == Decimal.MinValue)
                        attributeValue = DBNull.Value;
                    break;
                default:
                    break;
            }
            return attributeValue;

	 
		}

        
		#endregion

	}
}
