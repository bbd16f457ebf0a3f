using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class Documento {
    
    private TIPO_DOCUMENTO tipoField;
    
    private bool tipoFieldSpecified;
    
    private string numeroField;
    
    private System.DateTime datarilascioField;
    
    private bool datarilascioFieldSpecified;
    
    private string enterilascioField;
    
    private string provinciaField;

    private string nazioneField;

    public TIPO_DOCUMENTO tipo {
        get {
            return this.tipoField;
        }
        set {
            this.tipoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tipoSpecified {
        get {
            return this.tipoFieldSpecified;
        }
        set {
            this.tipoFieldSpecified = value;
        }
    }
    
    public string numero {
        get {
            return this.numeroField;
        }
        set {
            this.numeroField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime datarilascio {
        get {
            return this.datarilascioField;
        }
        set {
            this.datarilascioField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool datarilascioSpecified {
        get {
            return this.datarilascioFieldSpecified;
        }
        set {
            this.datarilascioFieldSpecified = value;
        }
    }
    
    public string enterilascio {
        get {
            return this.enterilascioField;
        }
        set {
            this.enterilascioField = value;
        }
    }
    
    public string provincia {
        get {
            return this.provinciaField;
        }
        set {
            this.provinciaField = value;
        }
    }

    public string nazione {
        get {
            return this.nazioneField;
        }
        set {
            this.nazioneField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class Nascita {
    
    private System.DateTime dataField;
    
    private bool dataFieldSpecified;
    
    private string localitaField;
    
    private string provinciaField;

    private string nazioneField;

    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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
    
    public string localita {
        get {
            return this.localitaField;
        }
        set {
            this.localitaField = value;
        }
    }
    
    public string provincia {
        get {
            return this.provinciaField;
        }
        set {
            this.provinciaField = value;
        }
    }

    public string nazione {
        get {
            return this.nazioneField;
        }
        set {
            this.nazioneField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class Recapito {
    
    private string indirizzoField;
    
    private string capField;
    
    private string localitaField;
    
    private string provinciaField;
    
    private string telfissoField;
    
    private string telcellulareField;
    
    private string faxField;
    
    private string emailField;

    private string wwwField;

    public string indirizzo {
        get {
            return this.indirizzoField;
        }
        set {
            this.indirizzoField = value;
        }
    }
    
    public string cap {
        get {
            return this.capField;
        }
        set {
            this.capField = value;
        }
    }
    
    public string localita {
        get {
            return this.localitaField;
        }
        set {
            this.localitaField = value;
        }
    }
    
    public string provincia {
        get {
            return this.provinciaField;
        }
        set {
            this.provinciaField = value;
        }
    }
    
    public string telfisso {
        get {
            return this.telfissoField;
        }
        set {
            this.telfissoField = value;
        }
    }
    
    public string telcellulare {
        get {
            return this.telcellulareField;
        }
        set {
            this.telcellulareField = value;
        }
    }
    
    public string fax {
        get {
            return this.faxField;
        }
        set {
            this.faxField = value;
        }
    }
    
    public string email {
        get
        {
            return this.emailField;
        }
        set {
            this.emailField = value;
        }
    }

    public string www
    {
        get
        {
            return this.wwwField;
        }
        set
        {
            this.wwwField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class Cliente {
    
    private int codiceField;
    
    private bool codiceFieldSpecified;
    
    private string codiceinternoField;
    
    private string ragionesocialeField;
    
    private string nomeField;
    
    private Recapito recapitoField;
    
    private string codfiscaleField;
    
    private string partivaField;
    
    private Nascita nascitaField;
    
    private string statocivileField;
    
    private string sessoField;
    
    private string professioneField;
    
    private string tipologiaField;
    
    private string figliField;
    
    private string fontecontattoField;
    
    private string categoriaField;
    
    private string registroimpreseField;
    
    private Documento documentoField;

    private string noteField;

    public int codice {
        get {
            return this.codiceField;
        }
        set {
            this.codiceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool codiceSpecified {
        get {
            return this.codiceFieldSpecified;
        }
        set {
            this.codiceFieldSpecified = value;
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
    
    public string ragionesociale {
        get {
            return this.ragionesocialeField;
        }
        set {
            this.ragionesocialeField = value;
        }
    }
    
    public string nome {
        get {
            return this.nomeField;
        }
        set {
            this.nomeField = value;
        }
    }
    
    public Recapito recapito {
        get {
            return this.recapitoField;
        }
        set {
            this.recapitoField = value;
        }
    }
    
    public string codfiscale {
        get {
            return this.codfiscaleField;
        }
        set {
            this.codfiscaleField = value;
        }
    }
    
    public string partiva {
        get {
            return this.partivaField;
        }
        set {
            this.partivaField = value;
        }
    }
    
    public Nascita nascita {
        get {
            return this.nascitaField;
        }
        set {
            this.nascitaField = value;
        }
    }
    
    public string statocivile {
        get {
            return this.statocivileField;
        }
        set {
            this.statocivileField = value;
        }
    }
    
    public string sesso {
        get {
            return this.sessoField;
        }
        set {
            this.sessoField = value;
        }
    }
    
    public string professione {
        get {
            return this.professioneField;
        }
        set {
            this.professioneField = value;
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
    
    public string figli {
        get {
            return this.figliField;
        }
        set {
            this.figliField = value;
        }
    }
    
    public string fontecontatto {
        get {
            return this.fontecontattoField;
        }
        set {
            this.fontecontattoField = value;
        }
    }
    
    public string categoria {
        get {
            return this.categoriaField;
        }
        set {
            this.categoriaField = value;
        }
    }
    
    public string registroimprese {
        get {
            return this.registroimpreseField;
        }
        set {
            this.registroimpreseField = value;
        }
    }
    
    public Documento documento {
        get {
            return this.documentoField;
        }
        set {
            this.documentoField = value;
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
}
