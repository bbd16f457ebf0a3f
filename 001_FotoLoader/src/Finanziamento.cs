using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/IntegrationSchema.xsd")]
public class Finanziamento {
    
    private string tipoField;
    
    private string finanziariaField;
    
    private decimal importoField;
    
    private bool importoFieldSpecified;
    
    private decimal rataField;
    
    private bool rataFieldSpecified;
    
    private int numrateField;
    
    private bool numrateFieldSpecified;
    
    private decimal tanField;
    
    private bool tanFieldSpecified;
    
    public string tipo {
        get {
            return this.tipoField;
        }
        set {
            this.tipoField = value;
        }
    }
    
    public string finanziaria {
        get {
            return this.finanziariaField;
        }
        set {
            this.finanziariaField = value;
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
    
    public decimal rata {
        get {
            return this.rataField;
        }
        set {
            this.rataField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rataSpecified {
        get {
            return this.rataFieldSpecified;
        }
        set {
            this.rataFieldSpecified = value;
        }
    }
    
    public int numrate {
        get {
            return this.numrateField;
        }
        set {
            this.numrateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool numrateSpecified {
        get {
            return this.numrateFieldSpecified;
        }
        set {
            this.numrateFieldSpecified = value;
        }
    }
    
    public decimal tan {
        get {
            return this.tanField;
        }
        set {
            this.tanField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tanSpecified {
        get {
            return this.tanFieldSpecified;
        }
        set {
            this.tanFieldSpecified = value;
        }
    }
}
