using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class Spesa {
    
    private string codiceField;
    
    private TIPOSPESA tipoField;
    
    private POSIZIONE posizioneField;
    
    private bool posizioneFieldSpecified;
    
    private string descrizioneField;
    
    private decimal importoField;
    
    private bool importoFieldSpecified;
    
    private decimal aliquotaivaField;
    
    private string descrIVAField;
    
    private FLAG omaggioField;
    
    private bool omaggioFieldSpecified;

    private FLAG from_qrtField;

    private bool from_qrtFieldSpecified;
    
    public string codice {
        get {
            return this.codiceField;
        }
        set {
            this.codiceField = value;
        }
    }
    
    public TIPOSPESA tipo {
        get {
            return this.tipoField;
        }
        set {
            this.tipoField = value;
        }
    }
    
    public POSIZIONE posizione {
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
    
    public decimal aliquotaiva {
        get {
            return this.aliquotaivaField;
        }
        set {
            this.aliquotaivaField = value;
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
    
    public FLAG omaggio {
        get {
            return this.omaggioField;
        }
        set {
            this.omaggioField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool omaggioSpecified {
        get {
            return this.omaggioFieldSpecified;
        }
        set {
            this.omaggioFieldSpecified = value;
        }
    }

    public FLAG from_qrt
    {
        get
        {
            return this.from_qrtField;
        }
        set
        {
            this.from_qrtField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool from_qrtSpecified
    {
        get
        {
            return this.from_qrtFieldSpecified;
        }
        set
        {
            this.from_qrtFieldSpecified = value;
        }
    }

}
