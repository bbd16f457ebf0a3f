/*
 * Lets a configuration section hold a list of <logger> elements. Each element is built as a
 * LoggerElement and keyed by its Name. As a BasicMap, the entries appear directly instead of
 * through add/remove/clear tags.
 */
using System;
using System.Configuration;

namespace it.Obmetec.tools.util.log.configuration
{
    public class LoggerCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new LoggerElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            return ((LoggerElement)element).Name;
        }

        protected override string ElementName
        {
            get
            {
                return "logger";
            }
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.BasicMap;
            }
        }
    }
}
