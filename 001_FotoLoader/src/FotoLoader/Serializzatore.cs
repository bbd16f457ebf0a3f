using System;
using System.IO;
using System.Xml.Serialization;
using System.Text ;

using ForeignData;

namespace FotoLoader
{
	internal class Serializzatore
	{
		public static bool Serializza(object obj, Type what , string filename)
		{
			// Writes in the system ANSI code page, so the file overwrites any existing one with
			// that encoding.
			TextWriter tw = new StreamWriter(filename, false, Encoding.Default )  ;
			try
			{
				XmlSerializer x=new XmlSerializer(what);
				x.Serialize(tw, obj);
			}
			catch
			{
				// Serialization errors are reported only through the false result, which the callers
				// do not check.
				return false;
			}	
			finally
			{
				tw.Close();
			}
			return true;
		}

		public static object DeSerializza(Type what,  string filename)
		{
			//reader per ilfile
			TextReader t = new StreamReader(filename,Encoding.Default,true) ;

			object ris=new object(); //ritorna oggetto vuoto
			try
			{
				XmlSerializer x=new XmlSerializer(what);
				ris = x.Deserialize(t);
					
			}
			catch
			{return null;}
			finally
			{
				t.Close();
			}
			return ris;
		}
	}
}
