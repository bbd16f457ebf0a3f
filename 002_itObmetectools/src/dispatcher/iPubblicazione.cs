/*
 * Contract for a publication job: the Prepare overloads supply codes or contact and destination,
 * the photo path and the database connection, and Send returns an IEsitoPubblicazione; Registra
 * and Export take their own inputs.
 */
namespace it.Obmetec.tools.dispatcher
{
	public interface IPubblicazione
	{
		IDestinazione Destinazione { get; set; }
		IContatto Contatto { set; }
		string PathFoto { get; set; }
		int CodicePubblicazione { get; set; }
		int CodiceConcessionario { get; set; }
		string Connection { get; set; }
		void Prepare(int codiceconc, int codicepubbl, string pathfoto, string dbconnection);
		void Prepare(IContatto contatto, IDestinazione dest, string pathfoto, string[] files, string dbconnection);
		string ErrMex { get; }
		IEsitoPubblicazione Send();
		void Registra(int codiceconc, int codicepubbl, string dbconnection);
		string FotoMancanti { get; }
		string FotoPubblicate { get; }
        void Export(ref string CodeList);

	}
}
