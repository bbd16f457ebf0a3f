/*
 * The private constructor keeps the internal Util class from being instantiated.
 */
namespace it.Obmetec.tools.util.log.configuration
{
    internal sealed partial class Util
    {
        private Util()
        {}
    }

}
