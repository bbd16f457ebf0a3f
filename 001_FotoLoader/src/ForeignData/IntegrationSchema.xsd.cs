namespace ForeignData {
    using System.Xml.Serialization;
    using FotoLoader;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public partial class Stock_usatoVeicolo_usato {
        
        private Stock_usatoVeicolo_usatoStock_ID stock_IDField;
        
        private string codiceinternoField;
        
        private string ubicazioneField;
        
        private Veicolo veicoloField;
        
        private Colore colorestField;
        
        private Colore colorintField;
        
        private string telaioField;
        
        private string targaField;
        
        private int chilometriField;

        private bool chilometriFieldSpecified;

        private string periodoimmField;

        private StatoUso[] statousoField;

        private SpesaRipristino[] speseripristinoprevField;

        private SpesaRipristino[] speseripristinoeffetField;

        private decimal spesevarieField;

        private bool spesevarieFieldSpecified;

        private decimal prezzoritiroField;

        private bool prezzoritiroFieldSpecified;

        private decimal valorecaricoField;

        private bool valorecaricoFieldSpecified;

        private decimal quotazQRritiroField;

        private bool quotazQRritiroFieldSpecified;

        private decimal prezzointernetField;

        private bool prezzointernetFieldSpecified;

        private decimal prezzovenditapropField;

        private bool prezzovenditapropFieldSpecified;

        private decimal prezzovenditaminimoField;

        private bool prezzovenditaminimoFieldSpecified;

        private decimal prezzovenditacommercField;

        private bool prezzovenditacommercFieldSpecified;

        private decimal prezzovenditaeffetField;

        private bool prezzovenditaeffetFieldSpecified;

        private string codicecontrattoField;
        
        private InfoVeicolo infoField;
        
        private Equipaggiamento[] optionalsField;
        
        private FLAG flg_delete_optionalsField;

        private bool flg_delete_optionalsFieldSpecified;

        public Stock_usatoVeicolo_usatoStock_ID Stock_ID {
            get {
                return this.stock_IDField;
            }
            set {
                this.stock_IDField = value;
            }
        }
        
        public string codiceinterno {
            get {
                return this.codiceinternoField;
            }
            set {
                this.codiceinternoField = value;
            }
        }
        
        public string ubicazione {
            get {
                return this.ubicazioneField;
            }
            set {
                this.ubicazioneField = value;
            }
        }
        
        public Veicolo veicolo {
            get {
                return this.veicoloField;
            }
            set {
                this.veicoloField = value;
            }
        }
        
        public Colore colorest {
            get {
                return this.colorestField;
            }
            set {
                this.colorestField = value;
            }
        }
        
        public Colore colorint {
            get {
                return this.colorintField;
            }
            set {
                this.colorintField = value;
            }
        }
        
        public string telaio {
            get {
                return this.telaioField;
            }
            set {
                this.telaioField = value;
            }
        }
        
        public string targa {
            get {
                return this.targaField;
            }
            set {
                this.targaField = value;
            }
        }
        
        public int chilometri {
            get {
                return this.chilometriField;
            }
            set {
                this.chilometriField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chilometriSpecified {
            get {
                return this.chilometriFieldSpecified;
            }
            set {
                this.chilometriFieldSpecified = value;
            }
        }

        public string periodoimm {
            get {
                return this.periodoimmField;
            }
            set {
                this.periodoimmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("statouso")]
        public StatoUso[] statouso {
            get {
                return this.statousoField;
            }
            set {
                this.statousoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("speseripristinoprev")]
        public SpesaRipristino[] speseripristinoprev {
            get {
                return this.speseripristinoprevField;
            }
            set {
                this.speseripristinoprevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("speseripristinoeffet")]
        public SpesaRipristino[] speseripristinoeffet {
            get {
                return this.speseripristinoeffetField;
            }
            set {
                this.speseripristinoeffetField = value;
            }
        }
        
        public decimal spesevarie {
            get {
                return this.spesevarieField;
            }
            set {
                this.spesevarieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spesevarieSpecified {
            get {
                return this.spesevarieFieldSpecified;
            }
            set {
                this.spesevarieFieldSpecified = value;
            }
        }
        
        public decimal prezzoritiro {
            get {
                return this.prezzoritiroField;
            }
            set {
                this.prezzoritiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoritiroSpecified {
            get {
                return this.prezzoritiroFieldSpecified;
            }
            set {
                this.prezzoritiroFieldSpecified = value;
            }
        }
        
        public decimal valorecarico {
            get {
                return this.valorecaricoField;
            }
            set {
                this.valorecaricoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorecaricoSpecified {
            get {
                return this.valorecaricoFieldSpecified;
            }
            set {
                this.valorecaricoFieldSpecified = value;
            }
        }
        
        public decimal quotazQRritiro {
            get {
                return this.quotazQRritiroField;
            }
            set {
                this.quotazQRritiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quotazQRritiroSpecified {
            get {
                return this.quotazQRritiroFieldSpecified;
            }
            set {
                this.quotazQRritiroFieldSpecified = value;
            }
        }
        
        public decimal prezzointernet {
            get {
                return this.prezzointernetField;
            }
            set {
                this.prezzointernetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzointernetSpecified {
            get {
                return this.prezzointernetFieldSpecified;
            }
            set {
                this.prezzointernetFieldSpecified = value;
            }
        }
        
        public decimal prezzovenditaprop {
            get {
                return this.prezzovenditapropField;
            }
            set {
                this.prezzovenditapropField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzovenditapropSpecified {
            get {
                return this.prezzovenditapropFieldSpecified;
            }
            set {
                this.prezzovenditapropFieldSpecified = value;
            }
        }
        
        public decimal prezzovenditaminimo {
            get {
                return this.prezzovenditaminimoField;
            }
            set {
                this.prezzovenditaminimoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzovenditaminimoSpecified {
            get {
                return this.prezzovenditaminimoFieldSpecified;
            }
            set {
                this.prezzovenditaminimoFieldSpecified = value;
            }
        }
        
        public decimal prezzovenditacommerc {
            get {
                return this.prezzovenditacommercField;
            }
            set {
                this.prezzovenditacommercField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzovenditacommercSpecified {
            get {
                return this.prezzovenditacommercFieldSpecified;
            }
            set {
                this.prezzovenditacommercFieldSpecified = value;
            }
        }
        
        public decimal prezzovenditaeffet {
            get {
                return this.prezzovenditaeffetField;
            }
            set {
                this.prezzovenditaeffetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzovenditaeffetSpecified {
            get {
                return this.prezzovenditaeffetFieldSpecified;
            }
            set {
                this.prezzovenditaeffetFieldSpecified = value;
            }
        }
        
        public string codicecontratto {
            get {
                return this.codicecontrattoField;
            }
            set {
                this.codicecontrattoField = value;
            }
        }
        
        public InfoVeicolo info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("optionals")]
        public Equipaggiamento[] optionals {
            get {
                return this.optionalsField;
            }
            set {
                this.optionalsField = value;
            }
        }
        
        public FLAG flg_delete_optionals {
            get {
                return this.flg_delete_optionalsField;
            }
            set {
                this.flg_delete_optionalsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flg_delete_optionalsSpecified {
            get {
                return this.flg_delete_optionalsFieldSpecified;
            }
            set {
                this.flg_delete_optionalsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public partial class Stock_usatoVeicolo_usatoStock_ID {
        
        private long codstockField;

        private bool codstockFieldSpecified;

        private FLAG flg_deleteField;

        private bool flg_deleteFieldSpecified;

        private string sedeField;
        
        private string funzritiroField;
        
        private string funzvenditaField;
        
        private string noteField;
        
        private string noteInternetField;
        
        public long codstock {
            get {
                return this.codstockField;
            }
            set {
                this.codstockField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codstockSpecified {
            get {
                return this.codstockFieldSpecified;
            }
            set {
                this.codstockFieldSpecified = value;
            }
        }
        
        public FLAG flg_delete {
            get {
                return this.flg_deleteField;
            }
            set {
                this.flg_deleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flg_deleteSpecified {
            get {
                return this.flg_deleteFieldSpecified;
            }
            set {
                this.flg_deleteFieldSpecified = value;
            }
        }
        
        public string sede {
            get {
                return this.sedeField;
            }
            set {
                this.sedeField = value;
            }
        }
        
        public string funzritiro {
            get {
                return this.funzritiroField;
            }
            set {
                this.funzritiroField = value;
            }
        }
        
        public string funzvendita {
            get {
                return this.funzvenditaField;
            }
            set {
                this.funzvenditaField = value;
            }
        }
        
        public string note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        public string noteInternet {
            get {
                return this.noteInternetField;
            }
            set {
                this.noteInternetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
    public partial class Archivio_fotostock {
        
        private Archivio_fotostockImmagine[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Immagine")]
        public Archivio_fotostockImmagine[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public partial class Archivio_fotostockImmagine {
        
        private string targaField;
        
        private string telaioField;
        
        private int posizioneField;

        private bool posizioneFieldSpecified;

        private string nomefileField;

        private FLAG isStockNuovoField;

        public string targa {
            get {
                return this.targaField;
            }
            set {
                this.targaField = value;
            }
        }
        
        public string telaio {
            get {
                return this.telaioField;
            }
            set {
                this.telaioField = value;
            }
        }
        
        public int posizione {
            get {
                return this.posizioneField;
            }
            set {
                this.posizioneField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool posizioneSpecified {
            get {
                return this.posizioneFieldSpecified;
            }
            set {
                this.posizioneFieldSpecified = value;
            }
        }
        
        public string nomefile {
            get {
                return this.nomefileField;
            }
            set {
                this.nomefileField = value;
            }
        }

        public FLAG isStockNuovo {
            get {
                return this.isStockNuovoField;
            }
            set {
                this.isStockNuovoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
    public partial class Archivio_Preventivi {
        
        private Archivio_PreventiviPreventivo[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Preventivo")]
        public Archivio_PreventiviPreventivo[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public partial class Archivio_PreventiviPreventivo {
        
        private Archivio_PreventiviPreventivoPreventivo_ID preventivo_IDField;
        
        private Cliente clienteField;
        
        private Veicolo veicoloField;
        
        private Colore colorestField;
        
        private Colore colorintField;
        
        private string telaioField;
        
        private string targaField;
        
        private Equipaggiamento[] optionalsField;
        
        private Spesa[] spese_serviziField;
        
        private Iniziativa[] iniziativeField;
        
        private Finanziamento finanziamentoField;
        
        private System.DateTime dataopzioneField;

        private bool dataopzioneFieldSpecified;

        private System.DateTime datavenditaField;

        private bool datavenditaFieldSpecified;

        private System.DateTime dataconsegnaField;

        private bool dataconsegnaFieldSpecified;

        private string listinoField;

        private FLAG accontoincassatoField;

        private bool accontoincassatoFieldSpecified;

        private decimal aliquotaivaField;

        private bool aliquotaivaFieldSpecified;

        private string descrIVAField;

        private decimal prezzolistinoField;

        private bool prezzolistinoFieldSpecified;

        private decimal prezzoequipField;

        private bool prezzoequipFieldSpecified;

        private decimal prezzoaccessoriField;

        private bool prezzoaccessoriFieldSpecified;

        private decimal prezzospeseField;

        private bool prezzospeseFieldSpecified;

        private decimal prezzoiniziativeField;

        private bool prezzoiniziativeFieldSpecified;

        private decimal prezzoconcordatoField;

        private bool prezzoconcordatoFieldSpecified;

        private decimal prezzopermutaField;

        private bool prezzopermutaFieldSpecified;

        private decimal prezzoaccontoField;

        private bool prezzoaccontoFieldSpecified;

        private decimal prezzoaltrespeseField;

        private bool prezzoaltrespeseFieldSpecified;

        private Permuta permutaField;
        
        private string numeroordineField;
        
        private string codiceinternoField;
        
        private string[] textField;

        public Archivio_PreventiviPreventivoPreventivo_ID Preventivo_ID {
            get {
                return this.preventivo_IDField;
            }
            set {
                this.preventivo_IDField = value;
            }
        }
        
        public Cliente cliente {
            get {
                return this.clienteField;
            }
            set {
                this.clienteField = value;
            }
        }
        
        public Veicolo veicolo {
            get {
                return this.veicoloField;
            }
            set {
                this.veicoloField = value;
            }
        }
        
        public Colore colorest {
            get {
                return this.colorestField;
            }
            set {
                this.colorestField = value;
            }
        }
        
        public Colore colorint {
            get {
                return this.colorintField;
            }
            set {
                this.colorintField = value;
            }
        }
        
        public string telaio {
            get {
                return this.telaioField;
            }
            set {
                this.telaioField = value;
            }
        }
        
        public string targa {
            get {
                return this.targaField;
            }
            set {
                this.targaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("optionals")]
        public Equipaggiamento[] optionals {
            get {
                return this.optionalsField;
            }
            set {
                this.optionalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("spese_servizi")]
        public Spesa[] spese_servizi {
            get {
                return this.spese_serviziField;
            }
            set {
                this.spese_serviziField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("iniziative")]
        public Iniziativa[] iniziative {
            get {
                return this.iniziativeField;
            }
            set {
                this.iniziativeField = value;
            }
        }
        
        public Finanziamento finanziamento {
            get {
                return this.finanziamentoField;
            }
            set {
                this.finanziamentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataopzione {
            get {
                return this.dataopzioneField;
            }
            set {
                this.dataopzioneField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataopzioneSpecified {
            get {
                return this.dataopzioneFieldSpecified;
            }
            set {
                this.dataopzioneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datavendita {
            get {
                return this.datavenditaField;
            }
            set {
                this.datavenditaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datavenditaSpecified {
            get {
                return this.datavenditaFieldSpecified;
            }
            set {
                this.datavenditaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataconsegna {
            get {
                return this.dataconsegnaField;
            }
            set {
                this.dataconsegnaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataconsegnaSpecified {
            get {
                return this.dataconsegnaFieldSpecified;
            }
            set {
                this.dataconsegnaFieldSpecified = value;
            }
        }
        
        public string listino {
            get {
                return this.listinoField;
            }
            set {
                this.listinoField = value;
            }
        }

        public FLAG accontoincassato {
            get {
                return this.accontoincassatoField;
            }
            set {
                this.accontoincassatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accontoincassatoSpecified {
            get {
                return this.accontoincassatoFieldSpecified;
            }
            set {
                this.accontoincassatoFieldSpecified = value;
            }
        }
        
        public decimal aliquotaiva {
            get {
                return this.aliquotaivaField;
            }
            set {
                this.aliquotaivaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aliquotaivaSpecified {
            get {
                return this.aliquotaivaFieldSpecified;
            }
            set {
                this.aliquotaivaFieldSpecified = value;
            }
        }
        
        public string descrIVA {
            get {
                return this.descrIVAField;
            }
            set {
                this.descrIVAField = value;
            }
        }
        
        public decimal prezzolistino {
            get {
                return this.prezzolistinoField;
            }
            set {
                this.prezzolistinoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzolistinoSpecified {
            get {
                return this.prezzolistinoFieldSpecified;
            }
            set {
                this.prezzolistinoFieldSpecified = value;
            }
        }
        
        public decimal prezzoequip {
            get {
                return this.prezzoequipField;
            }
            set {
                this.prezzoequipField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoequipSpecified {
            get {
                return this.prezzoequipFieldSpecified;
            }
            set {
                this.prezzoequipFieldSpecified = value;
            }
        }
        
        public decimal prezzoaccessori {
            get {
                return this.prezzoaccessoriField;
            }
            set {
                this.prezzoaccessoriField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoaccessoriSpecified {
            get {
                return this.prezzoaccessoriFieldSpecified;
            }
            set {
                this.prezzoaccessoriFieldSpecified = value;
            }
        }
        
        public decimal prezzospese {
            get {
                return this.prezzospeseField;
            }
            set {
                this.prezzospeseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzospeseSpecified {
            get {
                return this.prezzospeseFieldSpecified;
            }
            set {
                this.prezzospeseFieldSpecified = value;
            }
        }
        
        public decimal prezzoiniziative {
            get {
                return this.prezzoiniziativeField;
            }
            set {
                this.prezzoiniziativeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoiniziativeSpecified {
            get {
                return this.prezzoiniziativeFieldSpecified;
            }
            set {
                this.prezzoiniziativeFieldSpecified = value;
            }
        }
        
        public decimal prezzoconcordato {
            get {
                return this.prezzoconcordatoField;
            }
            set {
                this.prezzoconcordatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoconcordatoSpecified {
            get {
                return this.prezzoconcordatoFieldSpecified;
            }
            set {
                this.prezzoconcordatoFieldSpecified = value;
            }
        }
        
        public decimal prezzopermuta {
            get {
                return this.prezzopermutaField;
            }
            set {
                this.prezzopermutaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzopermutaSpecified {
            get {
                return this.prezzopermutaFieldSpecified;
            }
            set {
                this.prezzopermutaFieldSpecified = value;
            }
        }
        
        public decimal prezzoacconto {
            get {
                return this.prezzoaccontoField;
            }
            set {
                this.prezzoaccontoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoaccontoSpecified {
            get {
                return this.prezzoaccontoFieldSpecified;
            }
            set {
                this.prezzoaccontoFieldSpecified = value;
            }
        }
        
        public decimal prezzoaltrespese {
            get {
                return this.prezzoaltrespeseField;
            }
            set {
                this.prezzoaltrespeseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prezzoaltrespeseSpecified {
            get {
                return this.prezzoaltrespeseFieldSpecified;
            }
            set {
                this.prezzoaltrespeseFieldSpecified = value;
            }
        }
        
        public Permuta permuta {
            get {
                return this.permutaField;
            }
            set {
                this.permutaField = value;
            }
        }
        
        public string numeroordine {
            get {
                return this.numeroordineField;
            }
            set {
                this.numeroordineField = value;
            }
        }
        
        public string codiceinterno {
            get {
                return this.codiceinternoField;
            }
            set {
                this.codiceinternoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public partial class Archivio_PreventiviPreventivoPreventivo_ID {
        
        private long codpreventivoField;

        private bool codpreventivoFieldSpecified;

        private string codprevDMSField;

        private FLAG flg_deleteField;

        private bool flg_deleteFieldSpecified;

        private string sedeField;

        private TIPOPREVENTIVO tipoField;
        
        private System.DateTime dataField;

        private bool dataFieldSpecified;

        private string funzvenditaField;

        private FLAG validatoField;

        private bool validatoFieldSpecified;

        private string noteField;

        private string ultimostatoField;
        
        private System.DateTime datastatoField;

        private bool datastatoFieldSpecified;
        
        public long codpreventivo {
            get {
                return this.codpreventivoField;
            }
            set {
                this.codpreventivoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codpreventivoSpecified {
            get {
                return this.codpreventivoFieldSpecified;
            }
            set {
                this.codpreventivoFieldSpecified = value;
            }
        }
        
        public string codprevDMS {
            get {
                return this.codprevDMSField;
            }
            set {
                this.codprevDMSField = value;
            }
        }
        
        public FLAG flg_delete {
            get {
                return this.flg_deleteField;
            }
            set {
                this.flg_deleteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flg_deleteSpecified {
            get {
                return this.flg_deleteFieldSpecified;
            }
            set {
                this.flg_deleteFieldSpecified = value;
            }
        }
        
        public string sede {
            get {
                return this.sedeField;
            }
            set {
                this.sedeField = value;
            }
        }
        
        public TIPOPREVENTIVO tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataSpecified {
            get {
                return this.dataFieldSpecified;
            }
            set {
                this.dataFieldSpecified = value;
            }
        }
        
        public string funzvendita {
            get {
                return this.funzvenditaField;
            }
            set {
                this.funzvenditaField = value;
            }
        }
        
        public FLAG validato {
            get {
                return this.validatoField;
            }
            set {
                this.validatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validatoSpecified {
            get {
                return this.validatoFieldSpecified;
            }
            set {
                this.validatoFieldSpecified = value;
            }
        }
        
        public string note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        public string ultimostato {
            get {
                return this.ultimostatoField;
            }
            set {
                this.ultimostatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datastato {
            get {
                return this.datastatoField;
            }
            set {
                this.datastatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datastatoSpecified {
            get {
                return this.datastatoFieldSpecified;
            }
            set {
                this.datastatoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
    public partial class Archivio_Clienti {
        
        private Archivio_ClientiClienti[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Clienti")]
        public Archivio_ClientiClienti[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public partial class Archivio_ClientiClienti {
        
        private Archivio_ClientiClientiCliente_ID cliente_IDField;
        
        private Cliente daticlienteField;

        private FLAG privacyField;

        private bool privacyFieldSpecified;

        public Archivio_ClientiClientiCliente_ID Cliente_ID {
            get {
                return this.cliente_IDField;
            }
            set {
                this.cliente_IDField = value;
            }
        }
        
        public Cliente daticliente {
            get {
                return this.daticlienteField;
            }
            set {
                this.daticlienteField = value;
            }
        }

        public FLAG privacy {
            get {
                return this.privacyField;
            }
            set {
                this.privacyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privacySpecified {
            get {
                return this.privacyFieldSpecified;
            }
            set {
                this.privacyFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    public partial class Archivio_ClientiClientiCliente_ID {
        
        private long idclienteField;

        private bool idclienteFieldSpecified;

        private FLAG flg_deleteField;

        private bool flg_deleteFieldSpecified;

        private string codiceinternoField;
        
        private string funzionarioField;
        
        public long idcliente {
            get {
                return this.idclienteField;
            }
            set {
                this.idclienteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idclienteSpecified {
            get {
                return this.idclienteFieldSpecified;
            }
            set {
                this.idclienteFieldSpecified = value;
            }
        }
        
        public FLAG flg_delete {
            get {
                return this.flg_deleteField;
            }
            set {
                this.flg_deleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flg_deleteSpecified {
            get {
                return this.flg_deleteFieldSpecified;
            }
            set {
                this.flg_deleteFieldSpecified = value;
            }
        }
        
        public string codiceinterno {
            get {
                return this.codiceinternoField;
            }
            set {
                this.codiceinternoField = value;
            }
        }
        
        public string funzionario {
            get {
                return this.funzionarioField;
            }
            set {
                this.funzionarioField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
    public partial class Archivio_Campagne {
        
        private Archivio_CampagneCampagna[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Campagna")]
        public Archivio_CampagneCampagna[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
