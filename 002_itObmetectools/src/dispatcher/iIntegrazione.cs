/*
 * Extends IPubblicazione with an Import step and a Prepare overload that takes numeric and string
 * parameter arrays.
 */
namespace it.Obmetec.tools.dispatcher
{
    public interface IIntegrazione: IPubblicazione
    {
        void Prepare(int codiceconc, int[] intParams, string[] stringParams, string pathfoto, string dbconnection);
        void Import();

	}
}
