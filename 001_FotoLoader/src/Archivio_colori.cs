using System.Xml.Serialization;
using FotoLoader;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd", IsNullable=false)]
[System.SerializableAttribute()]
public class Archivio_colori {
    
    private Archivio_coloriColori[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("Colori")]
    public Archivio_coloriColori[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IntegrationSchema.xsd")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.SerializableAttribute()]
public class Archivio_coloriColori {
    
    private Colore coloreField;
    
    private FLAG usatoField;
    
    public Colore colore {
        get {
            return this.coloreField;
        }
        set {
            this.coloreField = value;
        }
    }
    
    public FLAG usato {
        get {
            return this.usatoField;
        }
        set {
            this.usatoField = value;
        }
    }
}
