using System.Xml.Serialization;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
[System.SerializableAttribute()]
public class Archivio_accessori {
    
    private Archivio_accessoriAccessorio accessorioField;
    
    public Archivio_accessoriAccessorio Accessorio {
        get {
            return this.accessorioField;
        }
        set {
            this.accessorioField = value;
        }
    }
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.SerializableAttribute()]
public class Archivio_accessoriAccessorio {
    
    private int codiceIDField;
    
    private bool codiceIDFieldSpecified;
    
    private string descrizioneField;
    
    private decimal importoField;
    
    private FLAG bloccatoField;
    
    private bool bloccatoFieldSpecified;
    
    public int codiceID {
        get {
            return this.codiceIDField;
        }
        set {
            this.codiceIDField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool codiceIDSpecified {
        get {
            return this.codiceIDFieldSpecified;
        }
        set {
            this.codiceIDFieldSpecified = value;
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
    
    public FLAG bloccato {
        get {
            return this.bloccatoField;
        }
        set {
            this.bloccatoField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool bloccatoSpecified {
        get {
            return this.bloccatoFieldSpecified;
        }
        set {
            this.bloccatoFieldSpecified = value;
        }
    }
}
