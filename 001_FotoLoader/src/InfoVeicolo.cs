using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class InfoVeicolo {
    
    private int passaggiField;
    
    private FLAG tagliandiField;
    
    private bool tagliandiFieldSpecified;
    
    private FLAG librettoField;

    private bool librettoFieldSpecified;

    private FLAG certificatoField;

    private bool certificatoFieldSpecified;

    private FLAG ipotecaField;

    private bool ipotecaFieldSpecified;

    private FLAG leasingField;

    private bool leasingFieldSpecified;
    
    private FLAG fatturabileField;
    
    private bool fatturabileFieldSpecified;
    
    private FLAG annuncioField;
    
    private bool annuncioFieldSpecified;
    
    private string provenienzaField;

    private FLAG garanziaField;

    private bool garanziaFieldSpecified;

    private string descrgaranziaField;
    
    private FLAG disponibileField;
    
    private bool disponibileFieldSpecified;
    
    private System.DateTime dataproduzioneField;
    
    private bool dataproduzioneFieldSpecified;
    
    private System.DateTime dataimmatricolazioneField;
    
    private bool dataimmatricolazioneFieldSpecified;
    
    private System.DateTime dataopzioneField;
    
    private bool dataopzioneFieldSpecified;

    private System.DateTime datavenditaField;

    private bool datavenditaFieldSpecified;

    private System.DateTime dataprevarrivoField;

    private bool dataprevarrivoFieldSpecified;

    private System.DateTime dataarrivoField;
    
    private bool dataarrivoFieldSpecified;

    private System.DateTime datascadgaranziaField;
    
    private bool datascadgaranziaFieldSpecified;
    
    private System.DateTime datascadrevisioneField;
    
    private bool datascadrevisioneFieldSpecified;
    
    private System.DateTime datascadbolloField;
    
    private bool datascadbolloFieldSpecified;
    
    private System.DateTime datascadesenzbolloField;
    
    private bool datascadesenzbolloFieldSpecified;
    
    private string tipologiaField;

    private DESTINAZIONE destinazioneField;
    
    public InfoVeicolo() {
        this.passaggiField = 0;
    }
    
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int passaggi {
        get {
            return this.passaggiField;
        }
        set {
            this.passaggiField = value;
        }
    }
    
    public FLAG tagliandi {
        get {
            return this.tagliandiField;
        }
        set {
            this.tagliandiField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tagliandiSpecified {
        get {
            return this.tagliandiFieldSpecified;
        }
        set {
            this.tagliandiFieldSpecified = value;
        }
    }
    
    public FLAG libretto {
        get {
            return this.librettoField;
        }
        set {
            this.librettoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool librettoSpecified {
        get {
            return this.librettoFieldSpecified;
        }
        set {
            this.librettoFieldSpecified = value;
        }
    }
    
    public FLAG certificato {
        get {
            return this.certificatoField;
        }
        set {
            this.certificatoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool certificatoSpecified {
        get {
            return this.certificatoFieldSpecified;
        }
        set {
            this.certificatoFieldSpecified = value;
        }
    }
    
    public FLAG ipoteca {
        get {
            return this.ipotecaField;
        }
        set {
            this.ipotecaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ipotecaSpecified {
        get {
            return this.ipotecaFieldSpecified;
        }
        set {
            this.ipotecaFieldSpecified = value;
        }
    }
    
    public FLAG leasing {
        get {
            return this.leasingField;
        }
        set {
            this.leasingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool leasingSpecified {
        get {
            return this.leasingFieldSpecified;
        }
        set {
            this.leasingFieldSpecified = value;
        }
    }
    
    public FLAG fatturabile {
        get {
            return this.fatturabileField;
        }
        set {
            this.fatturabileField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fatturabileSpecified {
        get {
            return this.fatturabileFieldSpecified;
        }
        set {
            this.fatturabileFieldSpecified = value;
        }
    }
    
    public FLAG annuncio {
        get {
            return this.annuncioField;
        }
        set {
            this.annuncioField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool annuncioSpecified {
        get {
            return this.annuncioFieldSpecified;
        }
        set {
            this.annuncioFieldSpecified = value;
        }
    }
    
    public string provenienza {
        get {
            return this.provenienzaField;
        }
        set {
            this.provenienzaField = value;
        }
    }
    
    public FLAG garanzia {
        get {
            return this.garanziaField;
        }
        set {
            this.garanziaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool garanziaSpecified {
        get {
            return this.garanziaFieldSpecified;
        }
        set {
            this.garanziaFieldSpecified = value;
        }
    }
    
    public string descrgaranzia {
        get {
            return this.descrgaranziaField;
        }
        set {
            this.descrgaranziaField = value;
        }
    }
    
    public FLAG disponibile {
        get {
            return this.disponibileField;
        }
        set {
            this.disponibileField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool disponibileSpecified {
        get {
            return this.disponibileFieldSpecified;
        }
        set {
            this.disponibileFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime dataproduzione {
        get {
            return this.dataproduzioneField;
        }
        set {
            this.dataproduzioneField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dataproduzioneSpecified {
        get {
            return this.dataproduzioneFieldSpecified;
        }
        set {
            this.dataproduzioneFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime dataimmatricolazione {
        get {
            return this.dataimmatricolazioneField;
        }
        set {
            this.dataimmatricolazioneField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dataimmatricolazioneSpecified {
        get {
            return this.dataimmatricolazioneFieldSpecified;
        }
        set {
            this.dataimmatricolazioneFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime dataprevarrivo {
        get {
            return this.dataprevarrivoField;
        }
        set {
            this.dataprevarrivoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dataprevarrivoSpecified {
        get {
            return this.dataprevarrivoFieldSpecified;
        }
        set {
            this.dataprevarrivoFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime dataarrivo {
        get {
            return this.dataarrivoField;
        }
        set {
            this.dataarrivoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dataarrivoSpecified {
        get {
            return this.dataarrivoFieldSpecified;
        }
        set {
            this.dataarrivoFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime datascadgaranzia {
        get {
            return this.datascadgaranziaField;
        }
        set {
            this.datascadgaranziaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool datascadgaranziaSpecified {
        get {
            return this.datascadgaranziaFieldSpecified;
        }
        set {
            this.datascadgaranziaFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime datascadrevisione {
        get {
            return this.datascadrevisioneField;
        }
        set {
            this.datascadrevisioneField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool datascadrevisioneSpecified {
        get {
            return this.datascadrevisioneFieldSpecified;
        }
        set {
            this.datascadrevisioneFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime datascadbollo {
        get {
            return this.datascadbolloField;
        }
        set {
            this.datascadbolloField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool datascadbolloSpecified {
        get {
            return this.datascadbolloFieldSpecified;
        }
        set {
            this.datascadbolloFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime datascadesenzbollo {
        get {
            return this.datascadesenzbolloField;
        }
        set {
            this.datascadesenzbolloField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool datascadesenzbolloSpecified {
        get {
            return this.datascadesenzbolloFieldSpecified;
        }
        set {
            this.datascadesenzbolloFieldSpecified = value;
        }
    }
    
    public string tipologia {
        get {
            return this.tipologiaField;
        }
        set {
            this.tipologiaField = value;
        }
    }

    public DESTINAZIONE destinazione {
        get {
            return this.destinazioneField;
        }
        set {
            this.destinazioneField = value;
        }
    }
}
