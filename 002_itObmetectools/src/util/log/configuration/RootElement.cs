/*
 * Configuration element for the root logger, with enabled, filename and level attributes
 * defaulting to false, "log_root.txt" and "INFO" when omitted.
 */
using System.Configuration;
using log4net;

namespace it.Obmetec.tools.util.log.configuration
{
	/// <summary>
	/// classe che gestisce l'elemento di configuration: root
	/// istanziata dal customfactory
	/// </summary>
	public class RootElement: ConfigurationElement, ILoggerElement
	{
		/// <summary>
		/// Name is fixed to "root" and is not read from configuration, unlike the other properties.
		/// </summary>
		public string Name { get { return "root"; } }

		[ConfigurationProperty("enabled", DefaultValue = false, IsKey = false, IsRequired = false)]
		public bool Enabled {
			get { return (bool)(this["enabled"]); }
			set { this["enabled"] = value; }
		}

		[ConfigurationProperty("filename", DefaultValue = "log_root.txt", IsKey = false, IsRequired = false)]
		public string Filename {
			get { return (string)(this["filename"]); }
			set { this["filename"] = value; }
		}

		[ConfigurationProperty("level", DefaultValue = "INFO", IsKey = false, IsRequired = false)]
		public string Level {
			get { return (string)(this["level"]); }
			set { this["level"] = value; }
		}
	}
}
