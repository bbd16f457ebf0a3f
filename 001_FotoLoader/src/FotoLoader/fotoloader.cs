using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Drawing.Imaging;
using System.Windows.Forms;  

namespace FotoLoader
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
    public class Stock_nuovo
    {
        private Stock_nuovoVeicolo_nuovo[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("veicolo_nuovo")]
        public Stock_nuovoVeicolo_nuovo[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class Stock_nuovoVeicolo_nuovo
    {
        private Stock_nuovoVeicolo_nuovoStock_ID stock_IDField;

        private string codiceinternoField;

        private string ubicazioneField;

        private Veicolo veicoloField;

        private Colore colorestField;

        private Colore colorintField;

        private string telaioField;

        private string targaField;

        private string codiceordineField;

        private string doctrasportoField;

        private System.DateTime datadoctrasportoField;

        private bool datadoctrasportoFieldSpecified;

        private decimal prezzoacquistoField;

        private bool prezzoacquistoFieldSpecified;

        private decimal prezzointernetField;

        private bool prezzointernetFieldSpecified;

        private decimal prezzovenditaField;

        private bool prezzovenditaFieldSpecified;

        private FLAG prezziivatiField;

        private bool prezziivatiFieldSpecified;

        private string codicecontrattoField;

        private InfoVeicolo infoField;

        private Equipaggiamento[] optionalsField;

        private FLAG flg_delete_optionalsField;

        private bool flg_delete_optionalsFieldSpecified;

        public Stock_nuovoVeicolo_nuovoStock_ID Stock_ID
        {
            get
            {
                return this.stock_IDField;
            }
            set
            {
                this.stock_IDField = value;
            }
        }

        public string codiceinterno
        {
            get
            {
                return this.codiceinternoField;
            }
            set
            {
                this.codiceinternoField = value;
            }
        }

        public string ubicazione
        {
            get
            {
                return this.ubicazioneField;
            }
            set
            {
                this.ubicazioneField = value;
            }
        }

        public Veicolo veicolo
        {
            get
            {
                return this.veicoloField;
            }
            set
            {
                this.veicoloField = value;
            }
        }

        public Colore colorest
        {
            get
            {
                return this.colorestField;
            }
            set
            {
                this.colorestField = value;
            }
        }

        public Colore colorint
        {
            get
            {
                return this.colorintField;
            }
            set
            {
                this.colorintField = value;
            }
        }

        public string telaio
        {
            get
            {
                return this.telaioField;
            }
            set
            {
                this.telaioField = value;
            }
        }

        public string targa
        {
            get
            {
                return this.targaField;
            }
            set
            {
                this.targaField = value;
            }
        }

        public string codiceordine
        {
            get
            {
                return this.codiceordineField;
            }
            set
            {
                this.codiceordineField = value;
            }
        }

        public string doctrasporto
        {
            get
            {
                return this.doctrasportoField;
            }
            set
            {
                this.doctrasportoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datadoctrasporto
        {
            get
            {
                return this.datadoctrasportoField;
            }
            set
            {
                this.datadoctrasportoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datadoctrasportoSpecified
        {
            get
            {
                return this.datadoctrasportoFieldSpecified;
            }
            set
            {
                this.datadoctrasportoFieldSpecified = value;
            }
        }

        public decimal prezzoacquisto
        {
            get
            {
                return this.prezzoacquistoField;
            }
            set
            {
                this.prezzoacquistoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoacquistoSpecified
        {
            get
            {
                return this.prezzoacquistoFieldSpecified;
            }
            set
            {
                this.prezzoacquistoFieldSpecified = value;
            }
        }

        public decimal prezzointernet
        {
            get
            {
                return this.prezzointernetField;
            }
            set
            {
                this.prezzointernetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzointernetSpecified
        {
            get
            {
                return this.prezzointernetFieldSpecified;
            }
            set
            {
                this.prezzointernetFieldSpecified = value;
            }
        }

        public decimal prezzovendita
        {
            get
            {
                return this.prezzovenditaField;
            }
            set
            {
                this.prezzovenditaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzovenditaSpecified
        {
            get
            {
                return this.prezzovenditaFieldSpecified;
            }
            set
            {
                this.prezzovenditaFieldSpecified = value;
            }
        }

        public FLAG prezziivati
        {
            get
            {
                return this.prezziivatiField;
            }
            set
            {
                this.prezziivatiField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezziivatiSpecified
        {
            get
            {
                return this.prezziivatiFieldSpecified;
            }
            set
            {
                this.prezziivatiFieldSpecified = value;
            }
        }

        public string codicecontratto
        {
            get
            {
                return this.codicecontrattoField;
            }
            set
            {
                this.codicecontrattoField = value;
            }
        }

        public InfoVeicolo info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("optionals")]
        public Equipaggiamento[] optionals
        {
            get
            {
                return this.optionalsField;
            }
            set
            {
                this.optionalsField = value;
            }
        }

        public FLAG flg_delete_optionals
        {
            get
            {
                return this.flg_delete_optionalsField;
            }
            set
            {
                this.flg_delete_optionalsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flg_delete_optionalsSpecified
        {
            get
            {
                return this.flg_delete_optionalsFieldSpecified;
            }
            set
            {
                this.flg_delete_optionalsFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class Stock_nuovoVeicolo_nuovoStock_ID
    {
        private long codstockField;

        private bool codstockFieldSpecified;

        private FLAG flg_deleteField;

        private bool flg_deleteFieldSpecified;

        private string sedeField;

        private string funzritiroField;

        private string funzvenditaField;

        private string noteField;

        private string noteInternetField;

        public long codstock
        {
            get
            {
                return this.codstockField;
            }
            set
            {
                this.codstockField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codstockSpecified
        {
            get
            {
                return this.codstockFieldSpecified;
            }
            set
            {
                this.codstockFieldSpecified = value;
            }
        }

        public FLAG flg_delete
        {
            get
            {
                return this.flg_deleteField;
            }
            set
            {
                this.flg_deleteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flg_deleteSpecified
        {
            get
            {
                return this.flg_deleteFieldSpecified;
            }
            set
            {
                this.flg_deleteFieldSpecified = value;
            }
        }

        public string sede
        {
            get
            {
                return this.sedeField;
            }
            set
            {
                this.sedeField = value;
            }
        }

        public string funzritiro
        {
            get
            {
                return this.funzritiroField;
            }
            set
            {
                this.funzritiroField = value;
            }
        }

        public string funzvendita
        {
            get
            {
                return this.funzvenditaField;
            }
            set
            {
                this.funzvenditaField = value;
            }
        }

        public string note
        {
            get
            {
                return this.noteField;
            }
            set
            {
                this.noteField = value;
            }
        }

        public string noteInternet
        {
            get
            {
                return this.noteInternetField;
            }
            set
            {
                this.noteInternetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class ApplicazioneServizioNuovo
    {
        private int codmarcaField;

        private bool codmarcaFieldSpecified;

        private int codmodelloField;

        private bool codmodelloFieldSpecified;

        private int codversioneField;

        private bool codversioneFieldSpecified;

        private FLAG bloccatoField;

        private FLAG obbligatorioField;

        public int codmarca
        {
            get
            {
                return this.codmarcaField;
            }
            set
            {
                this.codmarcaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codmarcaSpecified
        {
            get
            {
                return this.codmarcaFieldSpecified;
            }
            set
            {
                this.codmarcaFieldSpecified = value;
            }
        }

        public int codmodello
        {
            get
            {
                return this.codmodelloField;
            }
            set
            {
                this.codmodelloField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codmodelloSpecified
        {
            get
            {
                return this.codmodelloFieldSpecified;
            }
            set
            {
                this.codmodelloFieldSpecified = value;
            }
        }

        public int codversione
        {
            get
            {
                return this.codversioneField;
            }
            set
            {
                this.codversioneField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codversioneSpecified
        {
            get
            {
                return this.codversioneFieldSpecified;
            }
            set
            {
                this.codversioneFieldSpecified = value;
            }
        }

        public FLAG bloccato
        {
            get
            {
                return this.bloccatoField;
            }
            set
            {
                this.bloccatoField = value;
            }
        }

        public FLAG obbligatorio
        {
            get
            {
                return this.obbligatorioField;
            }
            set
            {
                this.obbligatorioField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class ListinoServizio
    {
        private System.DateTime datavigoreField;

        private bool datavigoreFieldSpecified;

        private string limitevigoreField;

        private FLAG importoivatoField;

        private decimal importoField;

        private decimal aliquotaivaField;

        private string descrIVAField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datavigore
        {
            get
            {
                return this.datavigoreField;
            }
            set
            {
                this.datavigoreField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datavigoreSpecified
        {
            get
            {
                return this.datavigoreFieldSpecified;
            }
            set
            {
                this.datavigoreFieldSpecified = value;
            }
        }

        public string limitevigore
        {
            get
            {
                return this.limitevigoreField;
            }
            set
            {
                this.limitevigoreField = value;
            }
        }

        public FLAG importoivato
        {
            get
            {
                return this.importoivatoField;
            }
            set
            {
                this.importoivatoField = value;
            }
        }

        public decimal importo
        {
            get
            {
                return this.importoField;
            }
            set
            {
                this.importoField = value;
            }
        }

        public decimal aliquotaiva
        {
            get
            {
                return this.aliquotaivaField;
            }
            set
            {
                this.aliquotaivaField = value;
            }
        }

        public string descrIVA
        {
            get
            {
                return this.descrIVAField;
            }
            set
            {
                this.descrIVAField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class Permuta
    {
        private Veicolo veicolopermutaField;

        private Equipaggiamento[] optionalsField;

        private Colore colorepermutaField;

        private string telaiopermutaField;

        private string targapermutaField;

        private string chilometriField;

        private string periodoimmField;

        private decimal quotazioneQRStandField;

        private bool quotazioneQRStandFieldSpecified;

        private decimal quotazioneQRPersField;

        private bool quotazioneQRPersFieldSpecified;

        private SpesaRipristino[] speseripristinoField;

        private StatoUso[] statousoField;

        private decimal variazionestatousoField;

        private bool variazionestatousoFieldSpecified;

        private decimal variazioneconcessionarioField;

        private bool variazioneconcessionarioFieldSpecified;

        private decimal prezzopermutaconcordatoField;

        private string notepermutaField;

        private FLAG approvazioneField;

        private bool approvazioneFieldSpecified;

        private InfoVeicolo infoField;

        public Veicolo veicolopermuta
        {
            get
            {
                return this.veicolopermutaField;
            }
            set
            {
                this.veicolopermutaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("optionals")]
        public Equipaggiamento[] optionals
        {
            get
            {
                return this.optionalsField;
            }
            set
            {
                this.optionalsField = value;
            }
        }

        public Colore colorepermuta
        {
            get
            {
                return this.colorepermutaField;
            }
            set
            {
                this.colorepermutaField = value;
            }
        }

        public string telaiopermuta
        {
            get
            {
                return this.telaiopermutaField;
            }
            set
            {
                this.telaiopermutaField = value;
            }
        }

        public string targapermuta
        {
            get
            {
                return this.targapermutaField;
            }
            set
            {
                this.targapermutaField = value;
            }
        }

        public string chilometri
        {
            get
            {
                return this.chilometriField;
            }
            set
            {
                this.chilometriField = value;
            }
        }

        public string periodoimm
        {
            get
            {
                return this.periodoimmField;
            }
            set
            {
                this.periodoimmField = value;
            }
        }

        public decimal quotazioneQRStand
        {
            get
            {
                return this.quotazioneQRStandField;
            }
            set
            {
                this.quotazioneQRStandField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quotazioneQRStandSpecified
        {
            get
            {
                return this.quotazioneQRStandFieldSpecified;
            }
            set
            {
                this.quotazioneQRStandFieldSpecified = value;
            }
        }

        public decimal quotazioneQRPers
        {
            get
            {
                return this.quotazioneQRPersField;
            }
            set
            {
                this.quotazioneQRPersField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quotazioneQRPersSpecified
        {
            get
            {
                return this.quotazioneQRPersFieldSpecified;
            }
            set
            {
                this.quotazioneQRPersFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("speseripristino")]
        public SpesaRipristino[] speseripristino
        {
            get
            {
                return this.speseripristinoField;
            }
            set
            {
                this.speseripristinoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("statouso")]
        public StatoUso[] statouso
        {
            get
            {
                return this.statousoField;
            }
            set
            {
                this.statousoField = value;
            }
        }

        public decimal variazionestatouso
        {
            get
            {
                return this.variazionestatousoField;
            }
            set
            {
                this.variazionestatousoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variazionestatousoSpecified
        {
            get
            {
                return this.variazionestatousoFieldSpecified;
            }
            set
            {
                this.variazionestatousoFieldSpecified = value;
            }
        }

        public decimal variazioneconcessionario
        {
            get
            {
                return this.variazioneconcessionarioField;
            }
            set
            {
                this.variazioneconcessionarioField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variazioneconcessionarioSpecified
        {
            get
            {
                return this.variazioneconcessionarioFieldSpecified;
            }
            set
            {
                this.variazioneconcessionarioFieldSpecified = value;
            }
        }

        public decimal prezzopermutaconcordato
        {
            get
            {
                return this.prezzopermutaconcordatoField;
            }
            set
            {
                this.prezzopermutaconcordatoField = value;
            }
        }

        public string notepermuta
        {
            get
            {
                return this.notepermutaField;
            }
            set
            {
                this.notepermutaField = value;
            }
        }

        public FLAG approvazione
        {
            get
            {
                return this.approvazioneField;
            }
            set
            {
                this.approvazioneField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approvazioneSpecified
        {
            get
            {
                return this.approvazioneFieldSpecified;
            }
            set
            {
                this.approvazioneFieldSpecified = value;
            }
        }

        public InfoVeicolo info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class Veicolo
    {
        private CATEGORIA categoriaField;

        private int codmarcaField;

        private bool codmarcaFieldSpecified;

        private string descrmarcaField;

        private int codmodelloField;

        private bool codmodelloFieldSpecified;

        private string descrmodelloField;

        private FLAG descrmodellocomplessoField;

        private bool descrmodellocomplessoFieldSpecified;

        private int codversioneField;

        private bool codversioneFieldSpecified;

        private string descrversioneField;

        private string annoxxField;

        private string mesexxField;

        private string aamminfocarField;

        private string descrizioneField;

        private string alimentazioneField;

        private string carrozzeriaField;
        private string fineimmatrField;

        private string[] codicecasaField;

        private string[] codiceomologazioneField;

        public Veicolo()
        {
            this.categoriaField = CATEGORIA.A;
        }

        public CATEGORIA categoria
        {
            get
            {
                return this.categoriaField;
            }
            set
            {
                this.categoriaField = value;
            }
        }

        public int codmarca
        {
            get
            {
                return this.codmarcaField;
            }
            set
            {
                this.codmarcaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codmarcaSpecified
        {
            get
            {
                return this.codmarcaFieldSpecified;
            }
            set
            {
                this.codmarcaFieldSpecified = value;
            }
        }

        public string descrmarca
        {
            get
            {
                return this.descrmarcaField;
            }
            set
            {
                this.descrmarcaField = value;
            }
        }

        public int codmodello
        {
            get
            {
                return this.codmodelloField;
            }
            set
            {
                this.codmodelloField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codmodelloSpecified
        {
            get
            {
                return this.codmodelloFieldSpecified;
            }
            set
            {
                this.codmodelloFieldSpecified = value;
            }
        }

        public string descrmodello
        {
            get
            {
                return this.descrmodelloField;
            }
            set
            {
                this.descrmodelloField = value;
            }
        }

        public FLAG descrmodellocomplesso
        {
            get
            {
                return this.descrmodellocomplessoField;
            }
            set
            {
                this.descrmodellocomplessoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descrmodellocomplessoSpecified
        {
            get
            {
                return this.descrmodellocomplessoFieldSpecified;
            }
            set
            {
                this.descrmodellocomplessoFieldSpecified = value;
            }
        }

        public int codversione
        {
            get
            {
                return this.codversioneField;
            }
            set
            {
                this.codversioneField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codversioneSpecified
        {
            get
            {
                return this.codversioneFieldSpecified;
            }
            set
            {
                this.codversioneFieldSpecified = value;
            }
        }

        public string descrversione
        {
            get
            {
                return this.descrversioneField;
            }
            set
            {
                this.descrversioneField = value;
            }
        }

        public string annoxx
        {
            get
            {
                return this.annoxxField;
            }
            set
            {
                this.annoxxField = value;
            }
        }

        public string mesexx
        {
            get
            {
                return this.mesexxField;
            }
            set
            {
                this.mesexxField = value;
            }
        }

        public string aamminfocar
        {
            get
            {
                return this.aamminfocarField;
            }
            set
            {
                this.aamminfocarField = value;
            }
        }

        public string descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        public string alimentazione
        {
            get
            {
                return this.alimentazioneField;
            }
            set
            {
                this.alimentazioneField = value;
            }
        }

        public string carrozzeria
        {
            get
            {
                return this.carrozzeriaField;
            }
            set
            {
                this.carrozzeriaField = value;
            }
        }

        public string fineimmatr
        {
            get
            {
                return this.fineimmatrField;
            }
            set
            {
                this.fineimmatrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("codicecasa")]
        public string[] codicecasa
        {
            get
            {
                return this.codicecasaField;
            }
            set
            {
                this.codicecasaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("codiceomologazione")]
        public string[] codiceomologazione
        {
            get
            {
                return this.codiceomologazioneField;
            }
            set
            {
                this.codiceomologazioneField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class Equipaggiamento
    {
        private TIPOEQ tipoEquField;

        private string desEQUField;

        private decimal prezzoField;

        private bool prezzoFieldSpecified;

        private string codNORMField;

        private long codoptqrField;

        private bool codoptqrFieldSpecified;

        private string codiceCasaField;

        private FLAG flg_pacField;

        private bool flg_pacFieldSpecified;

        public TIPOEQ TipoEqu
        {
            get
            {
                return this.tipoEquField;
            }
            set
            {
                this.tipoEquField = value;
            }
        }

        public string DesEQU
        {
            get
            {
                return this.desEQUField;
            }
            set
            {
                this.desEQUField = value;
            }
        }

        public decimal Prezzo
        {
            get
            {
                return this.prezzoField;
            }
            set
            {
                this.prezzoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrezzoSpecified
        {
            get
            {
                return this.prezzoFieldSpecified;
            }
            set
            {
                this.prezzoFieldSpecified = value;
            }
        }

        public string CodNORM
        {
            get
            {
                return this.codNORMField;
            }
            set
            {
                this.codNORMField = value;
            }
        }

        public long codoptqr
        {
            get
            {
                return this.codoptqrField;
            }
            set
            {
                this.codoptqrField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codoptqrSpecified
        {
            get
            {
                return this.codoptqrFieldSpecified;
            }
            set
            {
                this.codoptqrFieldSpecified = value;
            }
        }

        public string CodiceCasa
        {
            get
            {
                return this.codiceCasaField;
            }
            set
            {
                this.codiceCasaField = value;
            }
        }

        public FLAG flg_pac
        {
            get
            {
                return this.flg_pacField;
            }
            set
            {
                this.flg_pacField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flg_pacSpecified
        {
            get
            {
                return this.flg_pacFieldSpecified;
            }
            set
            {
                this.flg_pacFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class Colore
    {
        private EST_INT esterno_InternoField;

        private string codiceCasaField;

        private string descrizioneField;
        private FLAG metallizzatoField;

        public EST_INT Esterno_Interno
        {
            get
            {
                return this.esterno_InternoField;
            }
            set
            {
                this.esterno_InternoField = value;
            }
        }

        public string CodiceCasa
        {
            get
            {
                return this.codiceCasaField;
            }
            set
            {
                this.codiceCasaField = value;
            }
        }

        public string Descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        public FLAG Metallizzato
        {
            get
            {
                return this.metallizzatoField;
            }
            set
            {
                this.metallizzatoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class SpesaRipristino
    {
        private RIPRISTINO_DESCRIZIONE descrizioneField;

        private decimal importoField;

        private FLAG effettivaField;
        private bool effettivaFieldSpecified;

        public RIPRISTINO_DESCRIZIONE descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        public decimal importo
        {
            get
            {
                return this.importoField;
            }
            set
            {
                this.importoField = value;
            }
        }

        public FLAG effettiva
        {
            get
            {
                return this.effettivaField;
            }
            set
            {
                this.effettivaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effettivaSpecified
        {
            get
            {
                return this.effettivaFieldSpecified;
            }
            set
            {
                this.effettivaFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public class StatoUso
    {
        private STATOUSO_DESCRIZIONE descrizioneField;

        private STATO statoField;

        public STATOUSO_DESCRIZIONE descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        public STATO stato
        {
            get
            {
                return this.statoField;
            }
            set
            {
                this.statoField = value;
            }
        }
    }
}
