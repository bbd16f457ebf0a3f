/*
 * Turns one DataRow of used-vehicle or customer data into the schema objects declared alongside
 * the enums in this program. Each column is read through fieldConvert, whose out flag says whether
 * a usable value was found; that flag goes into the matching *Specified field or decides whether
 * an item is added at all. getusatoVeicolo is the entry point for a stock vehicle: it builds the
 * identity first, then delegates prices, condition, repair costs, info, colours and model to the
 * other getters, which each catch their own exceptions. Errors are reported through the shared
 * static ERR_message and a null return, not by throwing.
 */
using System;
using System.Data;
using ForeignData;

namespace FotoLoader
{
    /// <summary>
    /// Stateless apart from ERR_message, so every method is static and can be called on any row in
    /// any order.
    /// </summary>
    class converter
    {
        /// <summary>
        /// Shared by every conversion in the class. Some catch blocks overwrite it and others
        /// append to it, so after a full vehicle conversion it may hold the text of several
        /// failures run together with no separator.
        /// </summary>
        private static string _ERR_message = "";
        public static string ERR_message { get { return converter._ERR_message; } set { converter._ERR_message = value; } }


        /// <summary>
        /// The row's column names must match the literal strings used below. Returns null when the
        /// identity cannot be built or when any exception escapes this method's own assignments.
        /// </summary>
        public static Stock_usatoVeicolo_usato getusatoVeicolo(DataRow row)
        {
            string tmpValue = "";
            bool tmpBool = false;

            Stock_usatoVeicolo_usato ret = new Stock_usatoVeicolo_usato();
            try
            {

                // Built first because the rest of the row is pointless without it.
                // getusatoVeicoloID returns null both on its own exception and when "sede" is
                // null.
                ret.Stock_ID = getusatoVeicoloID(row);

                // A null here reaches the caller as a plain null; ERR_message is touched only if
                // getusatoVeicoloID caught an exception.
                if (ret.Stock_ID == null) return null;
                ret.targa = fieldConvert.ToString("targa", row);
                ret.chilometri = fieldConvert.ToInt("chilometri", row, out tmpBool);
                ret.chilometriSpecified = tmpBool;
                ret.codicecontratto = fieldConvert.ToString("codicecontratto", row);
                ret.codiceinterno = fieldConvert.ToString("codiceinterno", row);
                ret.periodoimm = fieldConvert.ToString("periodoimm", row);
                ret.prezzointernet = fieldConvert.ToDecimal("prezzointernet", row, out tmpBool);
                ret.prezzointernetSpecified = tmpBool;
                ret.prezzoritiro = fieldConvert.ToDecimal("prezzoritiro", row, out tmpBool);
                ret.prezzoritiroSpecified = tmpBool;
                ret.prezzovenditacommerc = fieldConvert.ToDecimal("prezzovenditacommerc", row, out tmpBool);
                ret.prezzovenditacommercSpecified = tmpBool;
                ret.prezzovenditaeffet = fieldConvert.ToDecimal("prezzovenditaeffet", row, out tmpBool);
                ret.prezzovenditaeffetSpecified = tmpBool;
                ret.prezzovenditaminimo = fieldConvert.ToDecimal("prezzovenditaminimo", row, out tmpBool);
                ret.prezzovenditaminimoSpecified = tmpBool;
                ret.prezzovenditaprop = fieldConvert.ToDecimal("prezzovenditaprop", row, out tmpBool);
                ret.prezzovenditapropSpecified = tmpBool;
                ret.quotazQRritiro = fieldConvert.ToDecimal("quotazQRritiro", row, out tmpBool);
                ret.quotazQRritiroSpecified = tmpBool;
                // "E" selects the actual costs and "P" the estimated ones; getRipristino treats
                // any value other than "E" as estimated.
                ret.speseripristinoeffet = converter.getRipristino(row, "E");
                ret.speseripristinoprev = converter.getRipristino(row, "P");
                ret.spesevarie = fieldConvert.ToDecimal("spesevarie", row, out tmpBool);
                ret.spesevarieSpecified = tmpBool;
                ret.telaio = fieldConvert.ToString("telaio", row);
                // The nested getters catch their own exceptions and return null, so the vehicle is
                // still returned with that part left null and ERR_message set by the failing
                // getter.
                ret.statouso = getStatoUso(row);
                ret.info = getInfoVeicolo(row);
                ret.colorest = converter.getColore(row, "E");
                ret.colorint = converter.getColore(row, "I");
                // For colours, "E" gives the exterior and any other value, here "I", gives the
                // interior.
                ret.veicolo = converter.getVeicolo(row);
                
                // An empty value is turned into null so that an empty column and a missing one end
                // up the same on the object.
                tmpValue = fieldConvert.ToString("ubicazione", row);
                ret.ubicazione = string.IsNullOrEmpty(tmpValue) ? null : tmpValue;
                
                return ret;
            }
            catch (Exception ex)
            {
                // Overwrites any message appended earlier by getusatoVeicoloID or the nested
                // getters.
                converter.ERR_message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Builds the stock key of a vehicle from the row. Unlike the other getters, its catch
        /// block appends to ERR_message instead of replacing it.
        /// </summary>
        public static Stock_usatoVeicolo_usatoStock_ID getusatoVeicoloID(DataRow row)
        {
            bool tmpBool = false;
            try
            {

                Stock_usatoVeicolo_usatoStock_ID ret = new Stock_usatoVeicolo_usatoStock_ID();
                // When the code cannot be read, codstockSpecified is false and codstock keeps
                // whatever ToInt returned.
                ret.codstock = fieldConvert.ToInt("codstock", row, out tmpBool);
                ret.codstockSpecified = tmpBool;
                ret.funzritiro = fieldConvert.ToString("funzritiro", row);
                ret.funzvendita = fieldConvert.ToString("funzvendita", row);
                ret.note = fieldConvert.ToString("note", row);
                ret.noteInternet = fieldConvert.ToString("noteInternet", row);
                ret.sede = fieldConvert.ToString("sede", row);
                // Read as a FLAG; the S/N meaning comes from the FLAG enum, with Item standing for
                // the empty value.
                ret.flg_delete = fieldConvert.ToFlag("flg_delete", row, out tmpBool);
                ret.flg_deleteSpecified = tmpBool;
                // "sede" is the only field required for a valid key: with it null the whole key,
                // and therefore the whole vehicle, is dropped.
                if (ret.sede == null) return null;

                return ret;
            }
            catch (Exception ex)
            {
                // Appends, so a message from an earlier failure in the same run is kept.
                converter.ERR_message += ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Maps a customer row into the client record with its nested identity, personal data,
        /// birth data and contact blocks. Every nested object is created even when all of its
        /// columns are empty.
        /// </summary>
        public static Archivio_ClientiClienti getCliente(DataRow row)
        {
            bool tmpBool = false;
            Archivio_ClientiClienti ret = new Archivio_ClientiClienti();
            try
            {
                ret.privacy = fieldConvert.ToFlag("privacy", row, out tmpBool);
                ret.privacySpecified = tmpBool;

                // The identity block and the personal data share the same "codiceinterno" value,
                // read once and copied at the second site.
                ret.Cliente_ID = new Archivio_ClientiClientiCliente_ID();
                ret.Cliente_ID.codiceinterno = fieldConvert.ToString("codiceinterno", row);
                ret.Cliente_ID.funzionario = fieldConvert.ToString("funzionario", row);

                ret.daticliente = new Cliente();
                ret.daticliente.categoria = fieldConvert.ToString("categoria", row);
                ret.daticliente.codfiscale = fieldConvert.ToString("codfiscale", row);
                ret.daticliente.codiceinterno = ret.Cliente_ID.codiceinterno;
                ret.daticliente.figli = fieldConvert.ToString("figli", row);
                ret.daticliente.fontecontatto = fieldConvert.ToString("fontecontatto", row);

                ret.daticliente.nascita = new Nascita();
                // The birth fields come from columns with a "_nascita" suffix, because "localita"
                // and "provincia" without suffix are used for the address below.
                ret.daticliente.nascita.data = fieldConvert.ToDate("data_nascita", row, out tmpBool);
                ret.daticliente.nascita.dataSpecified = tmpBool;
                ret.daticliente.nascita.localita = fieldConvert.ToString("localita_nascita", row);
                ret.daticliente.nascita.nazione = fieldConvert.ToString("nazione_nascita", row);
                ret.daticliente.nascita.provincia = fieldConvert.ToString("provincia_nascita", row);

                ret.daticliente.nome = fieldConvert.ToString("nome", row);
                ret.daticliente.note = fieldConvert.ToString("note", row);
                ret.daticliente.partiva = fieldConvert.ToString("partiva", row);
                ret.daticliente.professione = fieldConvert.ToString("professione", row);
                ret.daticliente.ragionesociale = fieldConvert.ToString("ragionesociale", row);

                ret.daticliente.recapito = new Recapito();
                // The postal code goes through ToCap and not ToString, so it can be handled
                // differently from the other text columns.
                ret.daticliente.recapito.cap = fieldConvert.ToCap("Cap", row);
                ret.daticliente.recapito.email = fieldConvert.ToString("Email", row);
                ret.daticliente.recapito.fax = fieldConvert.ToString("fax", row);
                ret.daticliente.recapito.indirizzo = fieldConvert.ToString("indirizzo", row);
                ret.daticliente.recapito.localita = fieldConvert.ToString("localita", row);
                ret.daticliente.recapito.provincia = fieldConvert.ToString("provincia", row);
                ret.daticliente.recapito.telcellulare = fieldConvert.ToString("telcellulare", row);
                ret.daticliente.recapito.telfisso = fieldConvert.ToString("telfisso", row);
                ret.daticliente.sesso = fieldConvert.ToString("sesso", row);
                ret.daticliente.statocivile = fieldConvert.ToString("statocivile", row);
                ret.daticliente.tipologia = fieldConvert.ToString("tipologia", row);
                return ret;
            }
            catch (Exception ex)
            {
                // Any exception discards the partly filled customer; the caller gets null and only
                // the last message.
                converter.ERR_message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Builds the model description of the vehicle from three columns.
        /// </summary>
        public static Veicolo getVeicolo(DataRow row)
        {
            Veicolo ret = new Veicolo();
            try
            {
                ret.aamminfocar = fieldConvert.ToString("aamminfocar", row);
                string tmpDato = fieldConvert.ToString("codicecasa", row);
                // codicecasa is an array in the schema; a single non-empty value becomes a
                // one-element array, while an empty value leaves the field at its default.
                if (!string.IsNullOrEmpty(tmpDato)) ret.codicecasa = new string[] { tmpDato };
                ret.descrizione = fieldConvert.ToString("descrizione", row);
                return ret;
            }
            catch (Exception ex)
            {
                converter.ERR_message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// type is checked outside the try block, so a null type throws NullReferenceException to
        /// the caller instead of setting ERR_message.
        /// </summary>
        public static Colore getColore(DataRow row, string type)
        {
            bool tmpBool = false;
            Colore ret = new Colore();
            // "E" reads the colorest_* columns; every other value reads the colorint_* columns and
            // marks the result as interior.
            if (type.Equals("E"))
            {
                try
                {
                    ret.Descrizione = fieldConvert.ToString("colorest_descrizione", row);
                    // The detailed description column is preferred; the plain colour column is the
                    // fallback. Example: colorest_descrizione empty and colorest "Rosso" gives
                    // Descrizione "Rosso". If both are empty no colour object is returned at all.
                    if (string.IsNullOrEmpty(ret.Descrizione))
                    {
                        ret.Descrizione = fieldConvert.ToString("colorest", row);
                        if (string.IsNullOrEmpty(ret.Descrizione)) return null;
                    }
                    ret.CodiceCasa = fieldConvert.ToString("colorest_codicecasa", row);
                    // Only the exterior colour reads the metallic flag; its success flag is read
                    // but not stored anywhere.
                    ret.Metallizzato = fieldConvert.ToFlag("colorest_metallizzato", row, out tmpBool);
                    ret.Esterno_Interno = EST_INT.E;
                    return ret;
                }
                catch (Exception ex)
                {
                    converter.ERR_message = ex.Message;
                    return null;
                }
            }
            else
            {
                try
                {
                    ret.Descrizione = fieldConvert.ToString("colorint_descrizione", row);
                    if (string.IsNullOrEmpty(ret.Descrizione))
                    {
                        ret.Descrizione = fieldConvert.ToString("colorint", row);
                        if (string.IsNullOrEmpty(ret.Descrizione)) return null;
                    }
                    // The interior branch sets no Metallizzato value, so it keeps the default of a
                    // new Colore.
                    ret.CodiceCasa = fieldConvert.ToString("colorint_codicecasa", row);
                    ret.Esterno_Interno = EST_INT.I;
                    return ret;
                }
                catch (Exception ex)
                {
                    converter.ERR_message = ex.Message;
                    return null;
                }
            }
        }

        /// <summary>
        /// Collects the condition ratings for four areas in a fixed order: bodywork, mechanics,
        /// interior, tyres. Example: if only statouso_meccanica and statouso_pneumatici can be
        /// read, the result has two items, Meccanica then Pneumatici.
        /// </summary>
        public static StatoUso[] getStatoUso(DataRow row)
        {
            bool tmpBool = false;
            StatoUso tmp = new StatoUso();
            System.Collections.ArrayList ret = new System.Collections.ArrayList();
            try
            {
                // A new object is created before each column because ArrayList stores references;
                // reusing one object would make every added item the same instance.
                tmp = new StatoUso();
                tmp.stato = fieldConvert.ToStato("statouso_carrozzeria", row, out tmpBool);
                // An area is added only when its rating was read, so unrated areas are absent
                // rather than present with a default STATO.
                if (tmpBool)
                {
                    tmp.descrizione = STATOUSO_DESCRIZIONE.Carrozzeria;
                    ret.Add(tmp);
                }
                tmp = new StatoUso();
                tmp.stato = fieldConvert.ToStato("statouso_meccanica", row, out tmpBool);
                if (tmpBool)
                {
                    tmp.descrizione = STATOUSO_DESCRIZIONE.Meccanica;
                    ret.Add(tmp);
                }
                tmp = new StatoUso();
                tmp.stato = fieldConvert.ToStato("statouso_interni", row, out tmpBool);
                if (tmpBool)
                {
                    tmp.descrizione = STATOUSO_DESCRIZIONE.Interni;
                    ret.Add(tmp);
                }
                tmp = new StatoUso();
                tmp.stato = fieldConvert.ToStato("statouso_pneumatici", row, out tmpBool);
                if (tmpBool)
                {
                    tmp.descrizione = STATOUSO_DESCRIZIONE.Pneumatici;
                    ret.Add(tmp);
                }
                // With no rated area the result is null, not an empty array; getRipristino behaves
                // differently and returns an empty array.
                if (ret.Count > 0) return (StatoUso[])ret.ToArray(typeof(StatoUso));
                return null;
            }
            catch (Exception ex)
            {
                converter.ERR_message = ex.Message;
                return null;
            }

        }

        /// <summary>
        /// Collects the repair costs of one kind: "E" reads the spesaeffet_* columns, any other
        /// value the spesaprev_* columns, in the order bodywork, mechanics, interior, tyres. A cost
        /// is included only when its amount is read.
        /// </summary>
        public static SpesaRipristino[] getRipristino(DataRow row, string type)
        {
            string tmpField = "";
            SpesaRipristino tmpObj = new SpesaRipristino();
            System.Collections.ArrayList tmpColl = new System.Collections.ArrayList();
            bool tmpBool = false;
            try
            {
                // A null type throws inside the try block here, so it is caught and reported
                // through ERR_message.
                if (type.Equals("E"))
                {
                    tmpField = "spesaeffet_carrozzeria";
                    tmpObj = new SpesaRipristino();
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    tmpField = "spesaeffet_meccanica";
                    tmpObj = new SpesaRipristino();
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    tmpObj = new SpesaRipristino();
                    tmpField = "spesaeffet_interni";
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    tmpObj = new SpesaRipristino();
                    tmpField = "spesaeffet_pneumatici";
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    // Returns an empty array, not null, when none of the four amounts is present.
                    return (SpesaRipristino[])tmpColl.ToArray(typeof(SpesaRipristino));
                }
                else
                {
                    tmpField = "spesaprev_carrozzeria";
                    tmpObj = new SpesaRipristino();
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    tmpField = "spesaprev_meccanica";
                    tmpObj = new SpesaRipristino();
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    tmpField = "spesaprev_interni";
                    tmpObj = new SpesaRipristino();
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    tmpField = "spesaprev_pneumatici";
                    tmpObj = new SpesaRipristino();
                    tmpObj.importo = fieldConvert.ToDecimal(tmpField, row, out tmpBool);
                    if (tmpBool) tmpColl.Add(converter.fillObjRipri(tmpObj, tmpField));
                    return (SpesaRipristino[])tmpColl.ToArray(typeof(SpesaRipristino));

                }
            }
            catch (Exception ex)
            {
                converter.ERR_message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Sets the description and the actual/estimated flag from the column name the amount came
        /// from, so the column names here must match those used in getRipristino exactly.
        /// </summary>
        private static SpesaRipristino fillObjRipri(SpesaRipristino obj, string descr)
        {
            switch (descr)
            {
                case "spesaeffet_carrozzeria":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Spesedicarrozzeria;
                    obj.effettiva = FLAG.S;
                    break;
                case "spesaeffet_meccanica":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Spesedimeccanica;
                    obj.effettiva = FLAG.S;
                    break;
                case "spesaeffet_interni":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Speseperinterni;
                    obj.effettiva = FLAG.S;
                    break;
                case "spesaeffet_pneumatici":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Speseperpneumatici;
                    obj.effettiva = FLAG.S;
                    break;
                case "spesaprev_carrozzeria":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Spesedicarrozzeria;
                    obj.effettiva = FLAG.N;
                    break;
                case "spesaprev_meccanica":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Spesedimeccanica;
                    obj.effettiva = FLAG.N;
                    break;
                case "spesaprev_interni":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Speseperinterni;
                    obj.effettiva = FLAG.N;
                    break;
                case "spesaprev_pneumatici":
                    obj.descrizione = RIPRISTINO_DESCRIZIONE.Speseperpneumatici;
                    obj.effettiva = FLAG.N;
                    break;
                // An unknown column name leaves descrizione at its default and effettiva unset,
                // yet the item is still marked as specified below.
                default:
                    break;
            }
            // Always set, since every item built by getRipristino has an explicit S or N.
            obj.effettivaSpecified = true;
            return obj;
        }

        /// <summary>
        /// Fills the vehicle info block from dates, S/N flags and free text; each value-type field
        /// carries its own success flag into the matching *Specified field.
        /// </summary>
        public static InfoVeicolo getInfoVeicolo(DataRow row)
        {
            string tmpField = "";
            bool tmpBool = false;
            try
            {
                InfoVeicolo ret = new InfoVeicolo();
                tmpField = "annuncio";
                ret.annuncio = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.annuncioSpecified = tmpBool;
                tmpField = "certificato";
                ret.certificato = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.certificatoSpecified = tmpBool;
                tmpField = "dataarrivo";
                ret.dataarrivo = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.dataarrivoSpecified= tmpBool;
                tmpField = "dataimmatricolazione";
                ret.dataimmatricolazione = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.dataimmatricolazioneSpecified = tmpBool;
                tmpField = "dataopzione";
                ret.dataopzione = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.dataopzioneSpecified = tmpBool;
                tmpField = "dataprevarrivo";
                ret.dataprevarrivo = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.dataprevarrivoSpecified = tmpBool;
                tmpField = "dataproduzione";
                ret.dataproduzione = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.dataproduzioneSpecified = tmpBool;
                tmpField = "datascadbollo";
                ret.datascadbollo = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.datascadbolloSpecified = tmpBool;
                tmpField = "datascadesenzbollo";
                ret.datascadesenzbollo = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.datascadesenzbolloSpecified = tmpBool;
                tmpField = "datascadgaranzia";
                ret.datascadgaranzia = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.datascadgaranziaSpecified = tmpBool;
                tmpField = "datascadrevisione";
                ret.datascadrevisione = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.datascadrevisioneSpecified = tmpBool;
                tmpField = "datavendita";
                ret.datavendita = fieldConvert.ToDate(tmpField, row, out tmpBool);
                ret.datavenditaSpecified = tmpBool;
                tmpField = "descrgaranzia";
                ret.descrgaranzia = fieldConvert.ToString(tmpField, row);
                tmpField = "disponibile";
                ret.disponibile = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.disponibileSpecified = tmpBool;
                tmpField = "fatturabile";
                ret.fatturabile = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.fatturabileSpecified = tmpBool;
                tmpField = "garanzia";
                ret.garanzia = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.garanziaSpecified = tmpBool;
                tmpField = "ipoteca";
                ret.ipoteca = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.ipotecaSpecified = tmpBool; 
                tmpField = "leasing";
                ret.leasing = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.leasingSpecified = tmpBool;
                tmpField = "libretto";
                ret.libretto = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.librettoSpecified = tmpBool;
                tmpField = "passaggi";
                // passaggi has no Specified field here, so it is assigned only on success and
                // otherwise keeps its default.
                int tmpInt =  fieldConvert.ToInt( tmpField, row, out tmpBool);
                if(tmpBool) ret.passaggi = tmpInt;
                tmpField = "provenienza";
                ret.provenienza = fieldConvert.ToString(tmpField, row);
                tmpField = "tagliandi";
                ret.tagliandi = fieldConvert.ToFlag(tmpField, row, out tmpBool);
                ret.tagliandiSpecified = tmpBool;
                tmpField = "tipologia";
                ret.tipologia = fieldConvert.ToString(tmpField, row);
                tmpField = "destinazione";
                // getDestinazione reads the "destinazione" column itself and never fails on bad
                // data; it maps it to a default instead.
                ret.destinazione = getDestinazione(row);
                return ret;

            }
            catch (Exception ex)
            {
                // Appends to the shared message, like getusatoVeicoloID, although the caller
                // getusatoVeicolo overwrites it later in the same run.
                converter.ERR_message += ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Maps free text or a numeric code to DESTINAZIONE. The match ignores case after ToLower,
        /// so "Concessionario" becomes "concessionario" and gives Commerciante, and "3" gives
        /// Rottamazione.
        /// </summary>
        private static DESTINAZIONE getDestinazione(DataRow row)
        {
            string tmpDato = fieldConvert.ToString("destinazione", row);
            DESTINAZIONE ret = DESTINAZIONE.Privato;
            // An empty or missing value counts as Privato, the same result as the first group of
            // synonyms.
            if (string.IsNullOrEmpty(tmpDato)) return DESTINAZIONE.Privato;
            else
            {
                // Several spellings lead to one value: a descriptive word, its alternative and a
                // digit code. The codes are 1 to 4 and 9; any other digit, such as "5", falls to
                // the default.
                switch (tmpDato.ToLower())
                {
                    case "privato":
                    case "rivendita":
                    case "1":
                        ret = DESTINAZIONE.Privato;
                        break;
                    case "commerciante":
                    case "concessionario":
                    case "2":
                        ret = DESTINAZIONE.Commerciante;
                        break;
                    case "rottamazione":
                    case "demolizione":
                    case "3":
                        ret = DESTINAZIONE.Rottamazione;
                        break;
                    case "estero":
                    case "esportazione":
                    case "4":
                        ret = DESTINAZIONE.Estero;
                        break;
                    case "non vendibile":
                    case "bloccata":
                    case "nondisponibile":
                    case "9":
                        ret = DESTINAZIONE.Nondisponibile;
                        break;
                    // Unrecognised text is not reported; it silently becomes Privato, so a
                    // misspelled destination cannot be told apart from a private one.
                    default:
                        return DESTINAZIONE.Privato;
                }
                return ret;
            }
        }
    }
}
