using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum TIPO_DOCUMENTO {
    
    /// <remarks/>
    Patente,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Carta Identità")]
    CartaIdentità,
    
    /// <remarks/>
    Passaporto,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Patente elettronica")]
    Patenteelettronica,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Carta Identità elettronica")]
    CartaIdentitàelettronica,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Porto armi")]
    Portoarmi,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Tessera ministeriale")]
    Tesseraministeriale,
}
