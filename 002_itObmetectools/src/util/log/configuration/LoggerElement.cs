/*
 * A configuration element for one named logger. It holds the logger's key name, an on/off flag, a
 * file name and a level string, each kept in the element's attribute bag.
 */
using System.Configuration;

namespace it.Obmetec.tools.util.log.configuration
{
    public class LoggerElement : ConfigurationElement, ILoggerElement
    {
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }

        /// <summary>
        /// The default is false, so a logger listed without this attribute stays off.
        /// </summary>
        [ConfigurationProperty("enabled", DefaultValue = false, IsKey = false, IsRequired = false)]
        public bool Enabled
        {
            get { return (bool)this["enabled"]; }
            set { this["enabled"] = value; }
        }

        [ConfigurationProperty("filename", DefaultValue = "log.txt", IsKey = false, IsRequired = true)]
        public string Filename
        {
            get { return (string)this["filename"]; }
            set { this["filename"] = value; }
        }

        /// <summary>
        /// The level is stored as raw text and is not checked here.
        /// </summary>
        [ConfigurationProperty("level", DefaultValue = "DEBUG", IsKey = false, IsRequired = false)]
        public string Level
        {
            get { return (string)this["level"]; }
            set { this["level"] = value; }
        }
    }
}
