using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum CATEGORIA {
    
    /// <remarks/>
    A,
    
    /// <remarks/>
    F,
    
    /// <remarks/>
    V,
    
    /// <remarks/>
    M,
    
    /// <remarks/>
    X,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum DESTINAZIONE {
    
    /// <remarks/>
    Privato,
    
    /// <remarks/>
    Commerciante,
    
    /// <remarks/>
    Rottamazione,
    
    /// <remarks/>
    Estero,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Non disponibile")]
    Nondisponibile,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum EST_INT {
    
    /// <remarks/>
    E,
    
    /// <remarks/>
    I,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum FLAG {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("")]
    Item,
    
    /// <remarks/>
    N,
    
    /// <remarks/>
    S,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum POSIZIONE {
    
    /// <remarks/>
    M,
    
    /// <remarks/>
    I,
    
    /// <remarks/>
    S,
    
    /// <remarks/>
    A,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum STATO {
    
    /// <remarks/>
    Buono,
    
    /// <remarks/>
    Medio,
    
    /// <remarks/>
    Scarso,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum TIPOEQ {
    
    /// <remarks/>
    E,
    
    /// <remarks/>
    ES,
    
    /// <remarks/>
    EP,
    
    /// <remarks/>
    A,
    
    /// <remarks/>
    PS,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum TIPOINIZIATIVA {
    
    /// <remarks/>
    C,
    
    /// <remarks/>
    V,
    
    /// <remarks/>
    Z,
    
    /// <remarks/>
    G,
    
    /// <remarks/>
    A,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum TIPOPREVENTIVO {
    
    /// <remarks/>
    C,
    
    /// <remarks/>
    NFC,
    
    /// <remarks/>
    U,
    
    /// <remarks/>
    NC,
    
    /// <remarks/>
    R,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IntegrationSchema.xsd")]
public enum TIPOSPESA {
    
    /// <remarks/>
    E,
    
    /// <remarks/>
    B,
    
    /// <remarks/>
    V,
    
    /// <remarks/>
    M,
    
    /// <remarks/>
    T,
    
    /// <remarks/>
    I,
    
    /// <remarks/>
    S,
    
    /// <remarks/>
    A,
}
