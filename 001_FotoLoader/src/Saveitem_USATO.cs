using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum RIPRISTINO_DESCRIZIONE {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Spese di carrozzeria")]
    Spesedicarrozzeria,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Spese per interni")]
    Speseperinterni,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Spese di meccanica")]
    Spesedimeccanica,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Spese per pneumatici")]
    Speseperpneumatici,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum STATOUSO_DESCRIZIONE {
    
    /// <remarks/>
    Carrozzeria,
    
    /// <remarks/>
    Interni,
    
    /// <remarks/>
    Meccanica,
    
    /// <remarks/>
    Pneumatici,
}
