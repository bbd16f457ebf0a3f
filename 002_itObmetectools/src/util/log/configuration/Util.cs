using System;
using System.Reflection;
using log4net.Core;

namespace it.Obmetec.tools.util.log.configuration
{
	internal partial class Util
	{
		#region ParseLevel()
		/// <summary>
		/// Restituisce un oggetto <tt>Level</tt> da una stringa che rappresenta 
		/// il nome del livello che si vuole configurare.
		/// 
		/// I possibili livelli sono:
		/// <ul>
		/// <li>OFF</li>
		/// <li>ERROR</li>
		/// <li>WARN</li>
		/// <li>INFO</li>
		/// <li>DEBUG</li>
		/// </ul>
		/// </summary>
		/// <param name="level">nome del livello da creare</param>
		/// <returns>Il livello corrispondente al parametro passato</returns>
		internal static Level ParseLevel(string level) {
			try {
				// Uso la riflession per invocare la proprietà del livello con il nome passato
				// case insensitive.
				FieldInfo field = typeof (Level).GetField(level, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
				return field.GetValue(null) as Level;
			} catch (Exception) {
				return Level.Info;
			}
		}
		#endregion
	}
}
