/*
 * Describes where and how a publication is sent: address, user, password, remote path and a
 * TipoSpedizione, plus further integer and string settings that the implementations read; several
 * options are typed as int.
 */
namespace it.Obmetec.tools.dispatcher
{
    public interface IDestinazione
    {
        string Indirizzo { get; set; }
        int sitoPers { get; set; }
        string utente { get; set; }
        string password { get; set; }
        int passive { get; set; }
        string pathRemoto { get; set; }
        int CodPubblicazione { get; set; }
        TipoSpedizione tipo { get; set; }
        int NOTformatted { get; set; }
        int lFotoX { get; set; }
        int lFotoY { get; set; }
        int tutteleFoto { get; set; }
        string separatore { get; set; }
        int binary { get; set; }
        string assembly { get; set; }
        string abilita { get; set; }
        int codModelloStampa { get; set; }
        string TipoStock { get; set; }
    }
}
