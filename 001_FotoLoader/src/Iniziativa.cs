using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class Iniziativa {
    
    private TIPOINIZIATIVA codiceposizioneField;
    
    private bool codiceposizioneFieldSpecified;
    
    private string descrizioneField;
    
    private decimal importoField;
    
    private bool importoFieldSpecified;

    public TIPOINIZIATIVA codiceposizione {
        get {
            return this.codiceposizioneField;
        }
        set {
            this.codiceposizioneField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool codiceposizioneSpecified {
        get {
            return this.codiceposizioneFieldSpecified;
        }
        set {
            this.codiceposizioneFieldSpecified = value;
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
    
    public decimal importo {
        get {
            return this.importoField;
        }
        set {
            this.importoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool importoSpecified {
        get {
            return this.importoFieldSpecified;
        }
        set {
            this.importoFieldSpecified = value;
        }
    }
}
