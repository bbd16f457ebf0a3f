/*
 * Enumerations used by the dispatcher interfaces: a transfer kind (ftp, http, mail, filesystem),
 * an import or export direction, and an integration kind (Default or Personale).
 */
namespace it.Obmetec.tools.dispatcher
{
    public enum TipoSpedizione
    {
        ftp,
        http,
        mail,
        filesystem
    };
    public enum DirezioneIntegrazione
    {
        Import_Update,
		  Export_Completo,
        Export_Differenziale
    };
    public enum TipoIntegrazione
    {
        Default,
        Personale
    };
}
