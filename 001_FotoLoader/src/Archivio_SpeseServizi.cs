using System.Xml.Serialization;
using FotoLoader;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
[System.SerializableAttribute()]
public class Archivio_SpeseServizi {
    
    private Archivio_SpeseServiziSpesa_Servizio[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("Spesa_Servizio")]
    public Archivio_SpeseServiziSpesa_Servizio[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.SerializableAttribute()]
public class Archivio_SpeseServiziSpesa_Servizio {
    
    private int codiceField;
    
    private bool codiceFieldSpecified;
    
    private string nomeField;
    
    private TIPOSPESA tipoField;
    
    private bool tipoFieldSpecified;
    
    private POSIZIONE posizioneField;
    
    private bool posizioneFieldSpecified;
    
    private FLAG obbligatorioField;
    
    private bool obbligatorioFieldSpecified;
    
    private FLAG importoliberoField;
    
    private bool importoliberoFieldSpecified;
    
    private FLAG areanuovoField;
    
    private FLAG bloccatoField;
    
    private ListinoServizio[] listinoField;
    
    private ApplicazioneServizioNuovo[] applicazioneField;
    
    public int codice {
        get {
            return this.codiceField;
        }
        set {
            this.codiceField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool codiceSpecified {
        get {
            return this.codiceFieldSpecified;
        }
        set {
            this.codiceFieldSpecified = value;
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
    
    public TIPOSPESA tipo {
        get {
            return this.tipoField;
        }
        set {
            this.tipoField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool tipoSpecified {
        get {
            return this.tipoFieldSpecified;
        }
        set {
            this.tipoFieldSpecified = value;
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

    [System.Xml.Serialization.XmlIgnore]
    public bool posizioneSpecified {
        get {
            return this.posizioneFieldSpecified;
        }
        set {
            this.posizioneFieldSpecified = value;
        }
    }
    
    public FLAG obbligatorio {
        get {
            return this.obbligatorioField;
        }
        set {
            this.obbligatorioField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool obbligatorioSpecified {
        get {
            return this.obbligatorioFieldSpecified;
        }
        set {
            this.obbligatorioFieldSpecified = value;
        }
    }
    
    public FLAG importolibero {
        get {
            return this.importoliberoField;
        }
        set {
            this.importoliberoField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool importoliberoSpecified {
        get {
            return this.importoliberoFieldSpecified;
        }
        set {
            this.importoliberoFieldSpecified = value;
        }
    }
    
    public FLAG areanuovo {
        get {
            return this.areanuovoField;
        }
        set {
            this.areanuovoField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("listino")]
    public ListinoServizio[] listino {
        get {
            return this.listinoField;
        }
        set {
            this.listinoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("applicazione")]
    public ApplicazioneServizioNuovo[] applicazione {
        get {
            return this.applicazioneField;
        }
        set {
            this.applicazioneField = value;
        }
    }
}
