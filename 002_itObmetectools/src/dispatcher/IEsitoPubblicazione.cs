/*
 * Read-only result of Send: outcome text, a message and a sent count.
 */
namespace it.Obmetec.tools.dispatcher
{
    public interface IEsitoPubblicazione
    {

        string Esito { get; }
        string Messaggio { get; }
        int AnnunciInviati { get; }
    }
}
