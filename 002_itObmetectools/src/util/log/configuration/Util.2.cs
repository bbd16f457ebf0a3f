using log4net.Core;

namespace it.Obmetec.tools.util.log.configuration
{
    /// <summary>
    /// Holds static helpers only; the private constructor prevents instances.
    /// </summary>
    internal sealed class Util
    {
        private Util()
        {}

        /// <param name="level">A string that represents a logging level</param>
        /// <returns>A logging level corresponding to the textual string.</returns>
        internal static Level ParseLevel(string level)
        {
            // Looks the name up among log4net levels, aliases included.
            return Level.LookupWithAlias(level);
        }
    }

}
