/*
 * A configuration section, looked up by CONFIG_SECTION_NAME, that holds the global log settings.
 * It gives the hosting environment, the stack trace style, a master on/off flag and a default
 * level string. It also holds an optional root element and the collection of per-logger
 * LoggerElement entries. Every attribute falls back to its declared default when the config file
 * leaves it out.
 */
using System.Configuration;

namespace it.Obmetec.tools.util.log.configuration
{
    /// <summary>
    /// Configuration section read under the name "obmeteclog".
    /// </summary>
    public class ObmetecLogSection : ConfigurationSection
    {
        /// <summary>
        /// This must match the section name declared in the application's configuration file.
        /// </summary>
        internal const string CONFIG_SECTION_NAME = "obmeteclog";

        /// <summary>
        /// When the attribute is missing, the environment defaults to PROD.
        /// </summary>
        [ConfigurationProperty("HostingEnvironment", DefaultValue = HostingEnvironment.PROD)]
        public HostingEnvironment HostingEnvironment
        {
            get
            {
                return (HostingEnvironment)this["HostingEnvironment"];
            }
            set
            {
                this["HostingEnvironment"] = value;
            }
        }

        /// <summary>
        /// The configuration file must spell the attribute exactly as "StackStraceStyle" for it to
        /// be read.
        /// </summary>
        [ConfigurationProperty("StackStraceStyle", DefaultValue = StackStraceStyle.cs)]
        public StackStraceStyle StackStraceStyle
        {
            get
            {
                return (StackStraceStyle)this["StackStraceStyle"];
            }
            set
            {
                this["StackStraceStyle"] = value;
            }
        }

        [ConfigurationProperty("enabled", DefaultValue = true)]
        public bool Enabled
        {
            get { return (bool)this["enabled"]; }
            set { this["enabled"] = value; }
        }

        /// <summary>
        /// The level defaults to "INFO" and is kept as text, not parsed here.
        /// </summary>
        [ConfigurationProperty("level", DefaultValue = "INFO", IsKey = false, IsRequired = false)]
        public string Level
        {
            get { return (string)this["level"]; }
            set { this["level"] = value; }
        }

        [ConfigurationProperty("root", IsRequired = false)]
        public RootElement RootElement
        {
            get { return (RootElement)this["root"]; }
            set { this["root"] = value; }
        }

        /// <summary>
        /// As the default collection, logger entries sit directly inside the section with no
        /// wrapping "loggers" element.
        /// </summary>
        [ConfigurationProperty("loggers", IsDefaultCollection = true, IsRequired = false), ConfigurationCollection(typeof(LoggerElement))]
        public LoggerCollection Loggers
        {
            get
            {
                // There is no setter; the configuration system supplies the collection, which
                // stays empty when the file has no entries.
                return (LoggerCollection)base["loggers"];
            }
        }
    }
}
