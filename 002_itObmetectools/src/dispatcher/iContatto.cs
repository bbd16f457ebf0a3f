/*
 * Contract for contact data given to a publication through IPubblicazione.Contatto or Prepare: a
 * numeric code plus name, phone, address and web fields, all read-write.
 */
namespace it.Obmetec.tools.dispatcher
{
	public interface IContatto
	{
		int CodiceConc { get; set; }
		string Concessionaria { get; set; }
		string Persona { get; set; }
		string Telefono { get; set; }
        string Cellulare { get; set; }
		string Fax { get; set; }
		string Email { get; set; }
		string Www { get; set; }
		string Provincia { get; set; }
		string Localita { get; set; }
		string Indirizzo { get; set; }
        string CodicePartner { get; set; }
	}
}
