using System.Xml.Serialization;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.SerializableAttribute()]
public class Archivio_CampagneCampagna {
    
    private int idCampagnaField;
    
    private bool idCampagnaFieldSpecified;
    
    private string descrizioneField;
    
    private string codiceinternoField;
    
    private string linkField;
    
    private TIPOINIZIATIVA tipoField;
    
    private System.DateTime inizioField;
    
    private bool inizioFieldSpecified;
    
    private System.DateTime fineField;
    
    private bool fineFieldSpecified;
    
    private decimal valore_clienteField;
    
    private bool valore_clienteFieldSpecified;
    
    private decimal perc_clienteField;
    
    private bool perc_clienteFieldSpecified;
    
    private decimal valore_concField;
    
    private bool valore_concFieldSpecified;
    
    private decimal perc_concField;
    
    private bool perc_concFieldSpecified;
    
    private string marcaField;
    
    private string modelloField;
    
    private string versioneField;
    
    public int IdCampagna {
        get {
            return this.idCampagnaField;
        }
        set {
            this.idCampagnaField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool IdCampagnaSpecified {
        get {
            return this.idCampagnaFieldSpecified;
        }
        set {
            this.idCampagnaFieldSpecified = value;
        }
    }
    
    public string descrizione {
        get {
            return this.descrizioneField;
        }
        set {
            this.descrizioneField = value;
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
    
    public string link {
        get {
            return this.linkField;
        }
        set {
            this.linkField = value;
        }
    }
    
    public TIPOINIZIATIVA tipo {
        get {
            return this.tipoField;
        }
        set {
            this.tipoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="date")]
    public System.DateTime inizio {
        get {
            return this.inizioField;
        }
        set {
            this.inizioField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool inizioSpecified {
        get {
            return this.inizioFieldSpecified;
        }
        set {
            this.inizioFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="date")]
    public System.DateTime fine {
        get {
            return this.fineField;
        }
        set {
            this.fineField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool fineSpecified {
        get {
            return this.fineFieldSpecified;
        }
        set {
            this.fineFieldSpecified = value;
        }
    }
    
    public decimal valore_cliente {
        get {
            return this.valore_clienteField;
        }
        set {
            this.valore_clienteField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool valore_clienteSpecified {
        get {
            return this.valore_clienteFieldSpecified;
        }
        set {
            this.valore_clienteFieldSpecified = value;
        }
    }
    
    public decimal perc_cliente {
        get {
            return this.perc_clienteField;
        }
        set {
            this.perc_clienteField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool perc_clienteSpecified {
        get {
            return this.perc_clienteFieldSpecified;
        }
        set {
            this.perc_clienteFieldSpecified = value;
        }
    }
    
    public decimal valore_conc {
        get {
            return this.valore_concField;
        }
        set {
            this.valore_concField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool valore_concSpecified {
        get {
            return this.valore_concFieldSpecified;
        }
        set {
            this.valore_concFieldSpecified = value;
        }
    }
    
    public decimal perc_conc {
        get {
            return this.perc_concField;
        }
        set {
            this.perc_concField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool perc_concSpecified {
        get {
            return this.perc_concFieldSpecified;
        }
        set {
            this.perc_concFieldSpecified = value;
        }
    }
    
    public string marca {
        get {
            return this.marcaField;
        }
        set {
            this.marcaField = value;
        }
    }
    
    public string modello {
        get {
            return this.modelloField;
        }
        set {
            this.modelloField = value;
        }
    }
    
    public string versione {
        get {
            return this.versioneField;
        }
        set {
            this.versioneField = value;
        }
    }
}
